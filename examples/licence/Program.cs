// Uses the licence library as a caller would: the password, a registration check on a folder, then
// the calls the app does not make, printing each answer. Run it under stubs/run so that the licence
// server stand-in answers (it refuses every request).
using System;
using System.IO;
using PrileTo;

string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "licence-example") + "/";
Directory.CreateDirectory(folder);
string machineId = "example-machine-01";

var bl = new ZalroviaRegistrationMobile();
Show("authRequest", bl.authRequest("YOUR_AUTH_KEY"));
Show("checkRegistration (" + folder + ")", bl.checkRegistration("ZALROVIA InsureMax", "BLISM", folder, machineId));
Show("getPaymentURL new", bl.getPaymentURL("BLISM", machineId, "new"));
Show("getPaymentURL renew", bl.getPaymentURL("BLISM", machineId, "renew"));
Show("getRegURL", bl.getRegURL("BLISM", machineId));
Show("registerLicense", bl.registerLicense("not-a-licence-response"));
Show("getReferralCode", bl.getReferralCode());
Show("updateReferralCode", bl.updateReferralCode("REF123"));
Show("getReferralBenefit", bl.getReferralBenefit());
Show("getPINDetails", bl.getPINDetails());
Show("updatePINDetails", bl.updatePINDetails("9000000001", "1234"));
Show("dealerDetailsForRenewal", bl.dealerDetailsForRenewal("2"));
Show("checkUpdate", bl.checkUpdate("BLISM", "1.0"));
Show("checkForUpdate", bl.checkForUpdate("1.0"));
Show("checkMessageNew", bl.checkMessageNew("BLISM"));
Show("getUPC", bl.getUPC());
bl.dispose();
Show("getUPC after dispose", bl.getUPC());

static void Show(string call, object answer) => Console.WriteLine(call + ": " + answer);
