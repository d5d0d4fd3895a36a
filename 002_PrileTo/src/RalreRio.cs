/*
 * Runs license registration for an Android app: ZalroviaRegistrationMobile exposes the calls,
 * checks most of them against a shared auth flag, and forwards them to the static corelogic class.
 * corelogic builds query URLs against a registration server, fetches them through
 * urlClass.getMISUrl, and stores the returned registration record, encrypted, in a per-product
 * file read and written through iniFile. All state lives in static fields of corelogic, so
 * authRequest must succeed before the gated calls work. checkRegistration, FormatRequest or
 * FormatRequestTrial must also set upc and path first, and checkRegistration must set machine_id,
 * before any file access or validity check. Registration records are tilde-separated fields that
 * checkValidity later decrypts to decide machine match, expiry and trial notices.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using System;
using System.IO;
using System.Linq;

namespace PrileTo
{
    /// <summary>
    /// Public entry point. Every method reads or writes static corelogic fields, so separate
    /// instances share one auth flag and one current product rather than each holding its own.
    /// </summary>
    public class ZalroviaRegistrationMobile
    {
        /// <summary>
        /// Sets the shared corelogic.auth flag by exact string comparison. A mismatch clears the
        /// flag, so one failed call locks out every gated method until a matching call is made
        /// again. Success returns a fixed response string and failure returns an empty string.
        /// </summary>
        public string authRequest(string authPass)
        {
            if (authPass == "YOUR_AUTH_KEY")
            {
                corelogic.auth = true;
                return "AUTH_RESPONSE_PLACEHOLDER";
            }
            else
            {
                corelogic.auth = false;
                return string.Empty;
            }
        }

        /// <summary>
        /// getMISUrl runs first so misURL can be replaced from the config endpoint before it is
        /// used. The s parameter is an encrypted query string carrying the machine id, upc, an
        /// encrypted copy of today's date and a random number. It is URL-escaped so the encrypted
        /// text arrives as a single parameter value.
        /// </summary>
        public string getRegURL(string upc, string machine_id)
        {
            Log.Debug("Registration", "GetRegURL");
            corelogic.getMISUrl();
            if (corelogic.auth)
            {
                // getDeviceInfo returns either an empty string or a value starting with '~', so
                // the d parameter is either empty or a tilde-prefixed, escaped, upper-cased device
                // description.
                return corelogic.misURL+"webRegister?d="+corelogic.getDeviceInfo() + "&p=" + upc + "&s=" + Uri.EscapeDataString(encryption.encrypt("&id=" + machine_id + "&view=m&upc=" + upc + "&regcode=&token=" + encryption.encrypt(DateTime.Today.ToString()) + "&rand=" + corelogic.getRandom()));

            }
            else
            {
                // Unauthorised callers get message text in place of a URL, so a caller can tell
                // the two cases apart only by comparing the returned string.
                return "You are not authorised to use this service!";

            }
        }

        /// <summary>
        /// Uses paymentURL rather than misURL, so getMISUrl is not called here. A mode of exactly
        /// "new" sends mode=n; any other value, including null or "New", sends mode=r.
        /// </summary>
        public string getPaymentURL(string upc, string machine_id, string mode)
        {
            Log.Debug("Registration", "GetPaymentURL");
            if (corelogic.auth)
            {
                if (mode == "new")
                {
                    return corelogic.paymentURL+ "index.php?route=sale/payment&key=" + upc + "&mode=n&id=" + machine_id + "&rand=" + corelogic.getRandom();
                }
                else
                {
                    return corelogic.paymentURL+ "index.php?route=sale/payment&key=" + upc + "&mode=r&id=" + machine_id + "&rand=" + corelogic.getRandom();

                }
            }
            else
            {
                return "You are not authorised to use this service!";

            }
        }

        /// <summary>
        /// When not authorised this returns the literal "false", the same text registerSoftware
        /// returns for an empty response, so callers cannot use it to tell the two cases apart.
        /// </summary>
        public string registerLicense(string response, string comboProduct="")
        {
            if (corelogic.auth)
            {
                return corelogic.registerSoftware(response, comboProduct);
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Clears the per-product fields set by checkRegistration. auth, onlypath, license_key,
        /// registration_id, registration_mode and the dates are left as they are, so later calls
        /// still see them until checkRegistration loads a product again.
        /// </summary>
        public void dispose()
        {
            corelogic.prodName = string.Empty;
            corelogic.upc = string.Empty;
            corelogic.path = string.Empty;
            corelogic.pathold = string.Empty;
            corelogic.machine_id = string.Empty;
            corelogic.old_machine_id = string.Empty;
            corelogic.isRegistered = false;
        }

        /// <summary>
        /// Loads the product context into corelogic, then validates the stored registration. The
        /// file name is built by plain concatenation, so path must already end with a directory
        /// separator. For example, path "/data/x/" and upc "ABC" give "/data/x/ABCNEW.DLL".
        /// checkRegistered reads path; pathold is only assigned.
        /// </summary>
        public string checkRegistration(string prodName, string upc, string path, string machine_id, string old_machine_id = "")
        {
            if (corelogic.auth)
            {
                corelogic.prodName = prodName;
                corelogic.upc = upc;
                corelogic.onlypath = path;
                corelogic.path = path + upc + "NEW.DLL";
                corelogic.pathold = path + upc + ".DLL";
                corelogic.machine_id = machine_id;
                corelogic.old_machine_id = old_machine_id;

                // An empty machine id is rejected before any file access, since checkValidity
                // compares the stored machine id against it.
                if (!string.IsNullOrEmpty(machine_id))
                {
                    // checkRegistered both returns a message and sets isRegistered, and the flag,
                    // not the message text, picks the branch below. When the file has a LICERR
                    // value, checkRegistered leaves isRegistered unchanged, so that outcome
                    // depends on the previous check.
                    string msg = corelogic.checkRegistered();
                    if (!corelogic.isRegistered)
                    {
                        // Failures are prefixed with "false | " so callers can split off the
                        // reason. A missing file makes msg "false", which gives "false | false".
                        return "false | " + msg;
                    }
                    else
                    {
                        // A registered copy can still carry a message, such as the five-day expiry
                        // warning, an Error 2 machine mismatch or the trial notice. That message
                        // is returned in place of "true".
                        if (msg != string.Empty)
                            return msg;
                        else
                            return "true";
                    }
                }
                else
                {
                    return "false | Error: Invalid machine id.";
                }
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// Reads straight from the file through corelogic.getDetails rather than from the loaded
        /// fields.
        /// </summary>
        public string getDetails()
        {
            Log.Debug("Registration", "GetDetails");
            if (corelogic.auth)
            {
                return corelogic.getDetails();
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// Decrypts the registration id loaded by the last checkRegistered call, not a fresh read
        /// of the file.
        /// </summary>
        public string getID()
        {
            if (corelogic.auth)
            {
                return encryption.decrypt(corelogic.registration_id);
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// Decrypts the license key loaded by the last checkRegistered call. If none was loaded,
        /// the value passed to decrypt is null.
        /// </summary>
        public string getLicenseKey()
        {
            if (corelogic.auth)
            {
                return encryption.decrypt(corelogic.license_key);
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// registration_mode is assigned only inside checkValidity, so this returns null until a
        /// validity check has run in this process.
        /// </summary>
        public string getMode()
        {
            if (corelogic.auth)
            {
                return corelogic.registration_mode;
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// Asks the server for fresh details using the loaded registration_id, license_key and
        /// registration_mode, so checkRegistration should have run first. A non-empty message from
        /// refreshRegistrationData is passed through, and an empty one is reported as "true".
        /// </summary>
        public string refreshDetails()
        {
            Log.Debug("Registration", "RefreshDetails");
            corelogic.getMISUrl();
            if (corelogic.auth)
            {
                string returnVal = corelogic.refreshRegistrationData();
                if (returnVal != string.Empty)
                    return returnVal;
                else
                    return "true";
            }
            else
            {
                return "You are not authorised to use this service!";
            }
        }

        /// <summary>
        /// Not gated by auth. It stores a registration payload received by SMS into the file chosen
        /// by the current corelogic.path.
        /// </summary>
        public bool smsRegistration(string response, string comboProduct = "")
        {
            Log.Debug("Registration", "SMSRegistration");
            corelogic.getMISUrl();
            return corelogic.smsRegister(response, comboProduct);
        }

        /// <summary>
        /// Not gated by auth, and it uses whatever upc, path and machine_id are already set in
        /// corelogic.
        /// </summary>
        public string mobileFormatRequest(string comboProduct = "")
        {
            Log.Debug("Registration", "MobileFormatRequest");
            corelogic.getMISUrl();
            return corelogic.mobileFormat(comboProduct);
        }

        /// <summary>
        /// Sets upc and the file path before formatting. It does not set machine_id, so the request
        /// carries the id from an earlier checkRegistration, or null if none ran.
        /// </summary>
        public string FormatRequest(string upc, string path, string comboProduct = "")
        {
            Log.Debug("Registration", "FormatRequest");
            corelogic.getMISUrl();
            corelogic.path = path + upc + "NEW.DLL";
            corelogic.upc = upc;

            return corelogic.mobileFormat(comboProduct);
        }

        /// <summary>
        /// Same as FormatRequest but requests a trial registration, whose reply has no details
        /// field and no license key.
        /// </summary>
        public string FormatRequestTrial(string upc, string path,  string comboProduct = "")
        {
            Log.Debug("Registration", "FormatRequestTrial");
            corelogic.getMISUrl();
            corelogic.path = path + upc + "NEW.DLL";
            corelogic.upc = upc;
            return corelogic.mobileFormatTrial(comboProduct);
        }

        /// <summary>
        /// Stores the caller's version in prodVersion, which updateSoftware parses as a
        /// System.Version to compare with the server's version.
        /// </summary>
        public string checkUpdate(string upc, string version)
        {
            Log.Debug("Registration", "checkUpdate");
            corelogic.getMISUrl();
            corelogic.prodVersion = version;
            return corelogic.updateSoftware(upc);
        }

        /// <summary>
        /// Tries several product codes in a fixed order. On return, corelogic.upc and
        /// corelogic.path point at the code that succeeded, or at the fallback file when none did.
        /// </summary>
        public bool autoRegister()
        {
            Log.Debug("Registration", "autoRegister");
            corelogic.getMISUrl();
            return corelogic.autoRegister();
        }

        /// <summary>
        /// Compares against the version stored in the current file. Since readINI uses
        /// corelogic.path, a product context must be set first or the result is false.
        /// </summary>
        public bool checkForUpdate(string version)
        {
            return corelogic.checkForUpdate(version);
        }

        public string checkMessageNew(string upc)
        {
            return corelogic.checkMessageNew(upc);
        }

        public string getPINDetails()
        {
            Log.Debug("Registration", "getPINDetails");
            corelogic.getMISUrl();
            return corelogic.PINDetails();
        }

        /// <summary>
        /// Only the exact reply "success" counts as true. An offline device keeps the default
        /// "false", and any other server text also gives false.
        /// </summary>
        public bool updatePINDetails(string mobile, string pin)
        {
            Log.Debug("Registration", "updatePINDetails");
            corelogic.getMISUrl();
            string result = corelogic.updatePINDetails(mobile, pin);
            if (result == "success")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string getPINBySMS(string key)
        {
            Log.Debug("Registration", "getPINBySMS");
            corelogic.getMISUrl();
            return corelogic.getPINSMS(key);
        }

        /// <summary>
        /// Uses corelogic.machine_id and corelogic.upc from the current context together with the
        /// given key and PIN.
        /// </summary>
        public string registerByPIN(string key, string pin, string comboProduct = "")
        {
            Log.Debug("Registration", "registerByPIN");
            corelogic.getMISUrl();
            return corelogic.registerPIN(key, pin, comboProduct);
        }

        public string requestOTPNew(string mobile, string signature)
        {
            Log.Debug("Registration", "requestOTPNew");
            corelogic.getMISUrl();
            return corelogic.requestOTPNew(mobile, signature);
        }

        public string getReferralCode()
        {
            Log.Debug("Registration", "getReferralCode");
            corelogic.getMISUrl();
            return corelogic.getReferralCode();
        }

        public string updateReferralCode(string referral_code)
        {
            Log.Debug("Registration", "updateReferralCode");
            corelogic.getMISUrl();
            return corelogic.updateRefCode(referral_code);
        }

        public string getReferralBenefit()
        {
            Log.Debug("Registration", "getReferralBenefit");
            corelogic.getMISUrl();
            return corelogic.getReferralBenefit();
        }

        public string dealerDetailsForRenewal(string mode)
        {
            Log.Debug("Registration", "dealerDetailsForRenewal");
            corelogic.getMISUrl();
            return corelogic.dealerDetailsForRenewal(mode);
        }
        /// <summary>
        /// Returns the current upc, which autoRegister may have replaced with one of its fallback
        /// codes.
        /// </summary>
        public string getUPC()
        {
            return corelogic.getUPC();
        }
    }
    /// <summary>
    /// Holds all registration state in static fields and performs the network requests, file
    /// persistence and validity checks. Because every field is static, all callers in the process
    /// share one current product, one file path and one loaded registration.
    /// </summary>
    sealed class corelogic
    {
        public static string upc;
        public static string prodName;
        public static string prodVersion;

        /// <summary>
        /// Current device id. checkValidity accepts a stored id only when this value starts with
        /// it.
        /// </summary>
        public static string machine_id;
        /// <summary>
        /// Alternative device id, accepted when its trimmed value equals the stored id exactly.
        /// </summary>
        public static string old_machine_id;
        /// <summary>
        /// Registration record as stored in the file: still encrypted, and decrypted again on each
        /// use by checkUPC, checkValidity and getID.
        /// </summary>
        public static string registration_id;
        public static string license_key;
        public static string registration_mode;
        public static string end_date;
        public static string lastrun_date;
        public static string lastcheck_date;
        /// <summary>
        /// Full name of the per-product data file, built as directory + upc + "NEW.DLL". readINI
        /// and writeINI both use it.
        /// </summary>
        public static string path;
        /// <summary>
        /// Directory part only, kept so autoRegister can rebuild path for other product codes.
        /// </summary>
        public static string onlypath;
        public static string pathold;
        public static string details;




        /// <summary>
        /// Gate flag set by authRequest. It starts false, so every gated public method refuses
        /// until authRequest succeeds.
        /// </summary>
        public static bool auth = false;
        public static string keySection = "ZALROVIA";
        /// <summary>
        /// Key names under which values are kept in the data file. Renaming one would leave values
        /// already stored under the old name unread.
        /// </summary>
        public static string keyLicense = "LICKEY";
        public static string keyEndDate = "ENDATE";
        public static string keyRegId = "REGID";
        public static string keyLastRun = "LSTRUN";
        public static string keyMode = "MODE";
        public static string keyDetails = "UDETAILS";
        public static string keyLastChecked = "LSTCHKD";
        public static string keyWarning = "WARNING";
        public static string keyNew = "NEWPROC";
        public static string lastUpdate = "LSTUPDATE";
        public static string lastVersion = "LSTVERSION";
        public static string keyCombo = "CMBPRD";

        #region Get Methods
        /// <summary>
        /// Fetches the registration base URL from the config endpoint at most once per process.
        /// misURLSet stays false after an exception, so the next call retries, but once it is set
        /// the URL is never fetched again. When offline or on failure, misURL keeps its current
        /// value, which starts as the default in the Variables region.
        /// </summary>
        public static void getMISUrl()
        {
            if (isConnected())
            {
                if (!misURLSet)
                {
                    try
                    {
                        misURL = urlClass.getMISUrl("https://config.example/mis.php", "");
                        misURLSet = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion Get Methods
        public static string getUPC()
        {
            return upc;
        }
        /// <summary>
        /// Sends a bang-separated message whose fixed "1" fields keep the license key and upc in
        /// the positions the server reads. license_key is the encrypted value loaded from the file,
        /// escaped for the URL. If it is null, EscapeDataString throws and the catch returns empty.
        /// Decrypt failures and offline devices also give empty.
        /// </summary>
        public static string getReferralCode()
        {
            string strURL = "";
            string referralCode = string.Empty;
            if (isConnected())
            {
                try
                {
                    strURL = misURL + "mregister1?message=getrefcode!1!1!1!1!" + Uri.EscapeDataString(license_key) + "!" + upc + "!1!1";
                    referralCode = urlClass.getMISUrl(strURL, "");
                    referralCode = encryption.decrypt(referralCode);
                }
                catch (Exception)
                {
                    referralCode = string.Empty;
                }
            }
            return referralCode;
        }

        /// <summary>
        /// Returns the raw server reply, or an empty string when offline or when the request
        /// throws.
        /// </summary>
        public static string getReferralBenefit()
        {
            string strURL = "";
            if (isConnected())
            {
                try
                {
                    string refBenefitURL = misURL + "index.php?route=sale/api&r=ref";
                    strURL = urlClass.getMISUrl(refBenefitURL, "");
                }
                catch
                {
                }
            }
            return strURL;
        }

        /// <summary>
        /// Starts from "false", so an offline device or a thrown request reports that literal.
        /// Otherwise the server text is returned as is.
        /// </summary>
        public static string updateRefCode(string referral_code)
        {
            string strURL = "false";
            if (isConnected())
            {
                try
                {
                    string refCodeURL = misURL + "mregister1?message=updaterefcode!1!1!1!" + referral_code + "!" + Uri.EscapeDataString(license_key) + "!" + upc + "!1!1!1";
                    strURL = urlClass.getMISUrl(refCodeURL, "");
                }
                catch
                {
                }
            }
            return strURL;
        }
        #region INI File Setters & Getters
        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string readINI(string key)
        {
            try
            {
                string str = string.Empty;
                if (File.Exists(path))
                {
                    iniFile IniFile = new iniFile(path);
                    return IniFile.get( key);
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                string text = e.Message + e.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void writeINI(string key, string value)
        {
            try
            {
                Log.Debug("Writing DLL", path);
                iniFile IniFile = new iniFile(path);
                IniFile.set( key, value);
                IniFile.save();
            }
            catch (Exception ex)
            {
                string text = ex.Message + ex.StackTrace;
            }
        }
        #endregion INI File Setters & Getters

        //Registration Methods
        #region Register Online
        public static string registerSoftware(string response, string comboProduct = "")
        {
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    string str;
                    str = encryption.decrypt(Uri.UnescapeDataString(response));
                    // The greedy (.*) runs to the last "&mode" in the decrypted text, and
                    // Singleline lets it cross newlines.
                    System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"(?i:id=(.*)&mode)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
                    System.Text.RegularExpressions.Match m = re.Match(str);
                    string res = m.Groups[1].Value.Trim();
                    string sDtls2 = encryption.decrypt(Uri.UnescapeDataString(res));
                    string[] arrDtls2 = sDtls2.Split(new Char[] { '~' });

                    // The registration id is stored unescaped but still encrypted, which is the
                    // form checkUPC and checkValidity decrypt later. keyDetails receives the same
                    // value.
                    writeINI(keyRegId, Uri.UnescapeDataString(res));
                    if (arrDtls2.Length > 3)
                        writeINI(keyLicense, encryption.encrypt(arrDtls2[3]));
                    else
                        writeINI(keyLicense, "");
                    writeINI(keyMode, encryption.encrypt(arrDtls2[2]));
                    writeINI(keyEndDate, encryption.encrypt(arrDtls2[1]));
                    // Last-run and last-checked are stamped with today's date formatted in the
                    // current culture. checkBackDating later parses last-run with DateTime.Parse,
                    // so a change of device culture between the two can make that parse fail.
                    writeINI(keyLastRun, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyDetails, Uri.UnescapeDataString(res));
                    writeINI(keyWarning, "DO NOT CHANGE THESE VALUES, SOFTWARE WILL STOP WORKING!");
                    writeINI(keyNew, "Updated");
                    // Clearing LICERR lets checkRegistered get past its error check again after a
                    // fresh registration.
                    writeINI("LICERR", "");
                    writeCombo(comboProduct);
                    return "true";
                }
                catch (Exception ex)
                {
                    return ex.Message.ToString();
                }
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Here the whole response is the encrypted record, with no id= wrapper. The mode comes
        /// from the field count, not from a mode field: four or more fields store mode "2" together
        /// with the license key, and fewer store mode "1" with an empty key. This path does not
        /// write LICERR.
        /// </summary>
        public static bool smsRegister(string response, string comboProduct = "")
        {
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    string str = encryption.decrypt(Uri.UnescapeDataString(response));

                    if (!string.IsNullOrEmpty(str))
                    {
                        string[] arrDtls2 = str.Split(new Char[] { '~' });
                        writeINI(keyRegId, Uri.UnescapeDataString(response));
                        if (arrDtls2.Length > 3)
                        {
                            writeINI(keyLicense, encryption.encrypt(arrDtls2[3]));
                            writeINI(keyMode, encryption.encrypt("2"));
                        }
                        else
                        {
                            writeINI(keyMode, encryption.encrypt("1"));
                            writeINI(keyLicense, "");
                        }
                        // arrDtls2[1] throws for a single-field record, and the catch turns that
                        // into false.
                        writeINI(keyEndDate, encryption.encrypt(arrDtls2[1]));
                        writeINI(keyLastRun, encryption.encrypt(DateTime.Today.ToString()));
                        writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                        writeINI(keyDetails, Uri.UnescapeDataString(response));
                        writeINI(keyWarning, "DO NOT CHANGE THESE VALUES, SOFTWARE WILL STOP WORKING!");
                        writeINI(keyNew, "Updated");
                        writeCombo(comboProduct);
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion



        #region Check Registration
        /// <summary>
        /// Check Registration and INI File Validation
        /// </summary>
        /// <returns></returns>
        public static string checkRegistered()
        {
            try
            {
                if (!File.Exists(path))
                {
                    isRegistered = false;
                    return "false";
                }
                else
                {
                    string licerr = readINI("LICERR");
                    if (!string.IsNullOrEmpty(licerr))
                    {
                        return "errfalse|" + licerr;
                    }
                    else
                    {
                        license_key = readINI(keyLicense);
                        isRegistered = true;
                        registration_id = readINI(keyRegId);
                        end_date = readINI(keyEndDate);
                        lastrun_date = readINI(keyLastRun);
                        details = readINI(keyDetails);
                        lastcheck_date = readINI(keyLastChecked);
                        if (checkUPC())
                        {
                            return checkValidity();
                        }
                        else
                        {
                            isRegistered = false;
                            return "Error Key : Invalid registration key, please re-register " + prodName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return "false|Error: " + ex.Message;
            }
        }
        /// <summary>
        /// Check Valid Product Key
        /// </summary>
        /// <returns></returns>
        private static bool checkUPC()
        {
            try
            {
                string decrypted_reg_id;
                decrypted_reg_id = encryption.decrypt(registration_id);
                string[] tokens = decrypted_reg_id.Split(new Char[] { '~' });

                if (tokens[2] == "2")
                {
                    if (decrypted_reg_id.IndexOf(upc) != -1)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            catch
            {
                isRegistered = false;
                return false;
            }
        }
        #endregion Check Registration

        //Check Validity
        /// <summary>
        /// Check Registration license validity
        /// </summary>
        /// <returns></returns>
        public static string checkValidity()
        {
            string msg = string.Empty;
            // -1 means no expiry was computed. For a "0000-00-00" record it stays -1, but a mode
            // "1" record with that end date throws in DateTime.Parse below and ends up as Error 3.
            int totalDays = -1;
            try
            {
                string decrypted_reg_id = encryption.decrypt(registration_id);
                string decrypted_lastrun = encryption.decrypt(lastrun_date);
                string[] tokens = decrypted_reg_id.Split(new Char[] { '~' });

                //Back Dating Check
                if (tokens[1] != "0000-00-00")
                {
                    if (checkBackDating(decrypted_lastrun))
                    {
                        isRegistered = false;
                        msg = "Error 1 : Invalid registration, please re-register ";
                    }
                }

                // Passes when the current machine id starts with the trimmed stored id, or the
                // trimmed old id equals it. For a stored "AB12", the current id "AB12-X" passes,
                // while "XAB12" passes only if old_machine_id is "AB12". A null old_machine_id
                // makes Trim throw, which leads to Error 3.
                if (!machine_id.StartsWith(tokens[0].Trim())&& old_machine_id.Trim() != tokens[0].Trim())
                {
                    msg = "Error 2 : Invalid registration, please re-register ";
                }

                //Check Expiry
                if (tokens[1] != "0000-00-00")
                {
                    // checkExpiry returns whole days left. A value from 1 to 5 sets a warning,
                    // larger values set no message, and 0 or below marks the copy expired; a parse
                    // failure also returns 0 and counts as expired.
                    totalDays = checkExpiry(tokens[1]);
                    if (totalDays > 0)
                    {
                        if (totalDays <= 5)
                        {
                            msg = "Your " + prodName + " copy is expiring in " + totalDays.ToString() + " days, please renew!";
                        }
                    }
                    else
                    {
                        isRegistered = false;
                        registration_mode = tokens[2];
                        end_date = tokens[1];
                        msg = "Your " + prodName + " copy is expired, please renew!";
                    }
                }

                // Mode and end date are copied on every successful path, so getMode reflects the
                // most recent check.
                registration_mode = tokens[2];
                end_date = tokens[1];

                // For mode "1" a dealer lookup is made over the network. An empty reply drops the
                // dealer sentence from the message.
                if (registration_mode == "1")
                {
                    DateTime dtExpiry = DateTime.Parse(end_date);
                    string dealerDtls = dealerDetails(registration_mode);
                    if (totalDays <= 0)
                    {
                        msg = "Your " + prodName + " trial copy is expired on " + String.Format("{0:ddd, MMM d, yyyy}", dtExpiry) + "." +
                            (string.IsNullOrEmpty(dealerDtls.Trim()) ? string.Empty : "You can buy license online or call " + dealerDtls + " for buying full version.");
                    }
                    else
                    {
                        msg = "Your " + prodName + " trial copy will expire on " + String.Format("{0:ddd, MMM d, yyyy}", dtExpiry) + "." +
                            (string.IsNullOrEmpty(dealerDtls.Trim()) ? string.Empty : " You can call " + dealerDtls + " for buying full version.");
                    }
                }
            }
            catch (Exception ex)
            {
                isRegistered = false;
                msg = "Error 3 : Invalid registration, please re-register " + prodName + "." + ex.Message;
            }
            return msg;
        }
        /// <summary>
        /// Check for Date backdating 
        /// </summary>
        /// <returns></returns>
        private static bool checkBackDating(string lastrun)
        {
            try
            {
                DateTime lastruning = DateTime.Parse(lastrun);
                if (DateTime.Now < lastruning)
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Check License validity from expiry date
        /// </summary>
        /// <param name="enddate"></param>
        /// <returns></returns>
        private static int checkExpiry(string enddate)
        {
            try
            {
                DateTime dtExpiry = DateTime.ParseExact(enddate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                TimeSpan ts = dtExpiry - DateTime.Today;
                return Convert.ToInt32(ts.TotalDays);
            }
            catch
            {
                return 0;
            }
        }

        //General Methods
        /// <summary>
        /// Check internet access
        /// </summary>
        /// <returns></returns>
        public static bool isConnected()
        {
            try
            {
                System.Net.IPHostEntry i = System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Format Mobile
        public static string getDeviceInfo()
        {
            string deviceInfo="";
            try {
                deviceInfo = "~" + Uri.EscapeDataString((Build.Brand + ", " + Build.Manufacturer + ", " + Build.Model + ", SDK: " + Build.VERSION.SdkInt.ToString()).Replace("'", "")).ToUpper();
            }
            catch
            { }
            return deviceInfo;

        }

        /// <summary>
        /// Tries four registrations and stops at the first that returns "true": full format for
        /// COMBO, full format for SCOMB, trial for COMBO, then trial for SCOMB. Each attempt first
        /// points path at onlypath + code + "NEW.DLL" so the data lands in that code's file. If all
        /// four fail, path is set to a fixed file name while upc stays "SCOMB". onlypath must have
        /// been set by checkRegistration.
        /// </summary>
        public static bool autoRegister()
        {
            string returnVal = "";
            string spath = onlypath;
            upc = "COMBO";
            path = spath + upc + "NEW.DLL";
            Log.Debug("Mobile Format", upc + " fired");

            // With auto set to true, mobileFormat sends the "format" message; callers that leave
            // auto false send "formatauto".
            returnVal = mobileFormat("", true);
            if (returnVal != "true")
            {
                upc = "SCOMB";
                path = spath + upc + "NEW.DLL";
                Log.Debug("Mobile Format", upc + " fired");

                returnVal = mobileFormat("", true);
                if (returnVal != "true")
                {
                    upc = "COMBO";
                    path = spath + upc + "NEW.DLL";
                    Log.Debug("Mobile Format Trail", upc + " fired");

                    returnVal = mobileFormatTrial("");
                    if (returnVal != "true")
                    {
                        upc = "SCOMB";
                        path = spath + upc + "NEW.DLL";
                        Log.Debug("Mobile Format Trial", upc + " fired");

                        returnVal = mobileFormatTrial("");
                        if (returnVal == "true")
                        {
                            return true;
                        }
                        else
                        {
                            path = spath + "BMAPRNEW.DLL";
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Register Online
        /// </summary>
        /// <param name="comboProduct"></param>
        /// <param name="auto"></param>
        /// <returns></returns>
        public static string mobileFormat(string comboProduct = "", bool auto =false)
        {

            string url = "";
            try
            {
                url = string.Empty;
                if (auto)
                {
                    url = misURL + "mregister1?message=format!" + machine_id + "!1!1!1!1!" + upc + "!1!1";
                }
                else
                {
                    url = misURL + "mregister1?message=formatauto!" + machine_id + "!1!1!1!1!" + upc + "!1!1";
                }
                string response = urlClass.getMISUrl(url, "");

                Log.Debug("Mobile Format Response", upc + " " + response);

                if (!string.IsNullOrEmpty(response) && response.IndexOf("Error") == -1)
                {
                    string[] tempDetails = response.Split(new Char[] { '~' });
                    string str = encryption.decrypt(Uri.UnescapeDataString(tempDetails[1].Trim()));
                    string[] arrDtls2 = str.Split(new Char[] { '~' });
                    writeINI(keyRegId, Uri.UnescapeDataString(tempDetails[1].Trim()));
                    if (arrDtls2.Length > 3)
                        writeINI(keyLicense, encryption.encrypt(arrDtls2[3]));
                    else
                        writeINI(keyLicense, "");
                    writeINI(keyMode, encryption.encrypt(arrDtls2[2]));
                    writeINI(keyEndDate, encryption.encrypt(arrDtls2[1]));
                    writeINI(keyLastRun, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyDetails, Uri.UnescapeDataString(tempDetails[0].Trim()));
                    writeINI(keyWarning, "DO NOT CHANGE THESE VALUES, SOFTWARE WILL STOP WORKING!");
                    writeINI(keyNew, "Updated");
                    writeINI("LICERR", "");
                    writeCombo(comboProduct);
                    return "true";
                }
                return response;
            }
            catch
            {
                return "Error updating details, contact support!";
            }
        }

        /// <summary>
        /// Expects the whole reply to be the escaped, encrypted record, with no separate details
        /// field. It always stores an empty license key and empty details, and reads the mode and
        /// end date from record fields 2 and 1.
        /// </summary>
        public static string mobileFormatTrial(string comboProduct = "")
        {
            string url = "";
            try
            {
                url = misURL + "mregister1?message=formattrial!" + machine_id + "!1!1!1!1!" + upc + "!1!1";
                string response = urlClass.getMISUrl(url, "");

                Log.Debug("Mobile Format Trial Response", upc + " " + response);

                if (!string.IsNullOrEmpty(response) && response.IndexOf("Error") == -1)
                {
                    string str = encryption.decrypt(Uri.UnescapeDataString(response));
                    string[] arrDtls2 = str.Split(new Char[] { '~' });
                    writeINI(keyRegId, Uri.UnescapeDataString(response));
                   
                        writeINI(keyLicense, "");
                    writeINI(keyMode, encryption.encrypt(arrDtls2[2]));
                    writeINI(keyEndDate, encryption.encrypt(arrDtls2[1]));
                    writeINI(keyLastRun, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyDetails, "");
                    writeINI(keyWarning, "DO NOT CHANGE THESE VALUES, SOFTWARE WILL STOP WORKING!");
                    writeINI(keyNew, "Updated");
                    writeINI("LICERR", "");
                    writeCombo(comboProduct);
                    return "true";
                }
                return response;
            }
            catch
            {
                return "Error updating details, contact support!";
            }
        }

        /// <summary>
        /// Mode "1" is sent as "T". Returns an empty string when offline or on failure, and
        /// checkValidity uses that to leave out the dealer sentence.
        /// </summary>
        public static string dealerDetails(string mode)
        {
            string strURL = "";
            string result = "";
            try
            {
                if (isConnected())
                {
                    if (mode == "1")
                        mode = "T";
                    strURL = misURL + "mregister1?message=dealerdetails!" + machine_id + "!1!1!1!1!" + upc + "!1!" + mode;
                    result = urlClass.getMISUrl(strURL, "");
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same request shape and fallback as dealerDetails, but with a different message name.
        /// </summary>
        public static string dealerDetailsForRenewal(string mode)
        {
            string strURL = "";
            string result = "";
            try
            {
                if (isConnected())
                {
                    if (mode == "1")
                        mode = "T";
                    strURL = misURL + "mregister1?message=dealerdetailsforrenewal!" + machine_id + "!1!1!1!1!" + upc + "!1!" + mode;
                    result = urlClass.getMISUrl(strURL, "");
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The device info is joined to the machine id inside one bang field, so machine id "M1" is
        /// sent as "M1~" followed by the escaped device text. Reply parsing and file writes follow
        /// the same pattern as mobileFormat.
        /// </summary>
        public static string registerPIN(string lkey, string pin, string comboProduct = "")
        {
            string url = "";
            try
            {
                url = misURL + "mregister1?message=pinregister!" + machine_id + getDeviceInfo() + "!1!1!1!" + lkey + "!" + upc + "!1!" + pin + "!1";
                string response = urlClass.getMISUrl(url, "");
                if (!string.IsNullOrEmpty(response) && response.IndexOf("Error") == -1)
                {
                    string[] tempDetails = response.Split(new Char[] { '~' });
                    string str = encryption.decrypt(Uri.UnescapeDataString(tempDetails[1].Trim()));
                    string[] arrDtls2 = str.Split(new Char[] { '~' });
                    writeINI(keyRegId, Uri.UnescapeDataString(tempDetails[1].Trim()));
                    if (arrDtls2.Length > 3)
                        writeINI(keyLicense, encryption.encrypt(arrDtls2[3]));
                    else
                        writeINI(keyLicense, "");
                    writeINI(keyMode, encryption.encrypt(arrDtls2[2]));
                    writeINI(keyEndDate, encryption.encrypt(arrDtls2[1]));
                    writeINI(keyLastRun, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                    writeINI(keyDetails, Uri.UnescapeDataString(tempDetails[0].Trim()));
                    writeINI(keyWarning, "DO NOT CHANGE THESE VALUES, SOFTWARE WILL STOP WORKING!");
                    writeINI(keyNew, "Updated");
                    writeINI("LICERR", "");
                    writeCombo(comboProduct);
                    return "true";
                }
                return response;
            }
            catch (Exception)
            {
                return "Error updating details, contact support!";
            }
        }
        /// <summary>
        /// Request OTP from server
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        public static string requestOTPNew(string mobile,  string signature)
        {
            string response = "";
            if (isConnected())
            {
                try
                {
                    string notifyURL = misURL + "index.php?route=sale/mregister/otpsmsnew&upc=" + upc + "&mobile=" + mobile + "&sig=" + signature;
                    response = urlClass.getMISUrl(notifyURL, "");


                }
                catch
                {
                }
            }
            return response;
        }
        #region Refresh Data
        /// <summary>
        /// Refresh form online
        /// </summary>
        /// <returns></returns>
        public static string refreshRegistrationData()
        {
            string msg = string.Empty;
            try
            {
                string url = misURL + "licenseRegister?do=details&d=" + getDeviceInfo() + "&mode=" + registration_mode + "&registration_id=" + Uri.EscapeDataString(registration_id) + "&upc=" + upc + "&machine_id=" + Uri.EscapeDataString(machine_id) + "&token=" + encryption.encrypt(DateTime.Today.ToString()) + "&rand=" + getRandom();
                if (!string.IsNullOrEmpty(license_key))
                    url = url + "&license_key=" + Uri.EscapeDataString(license_key);
                string response = urlClass.getMISUrl(url, "");
                string[] resp = response.Split(new Char[] { '~' });

                if (!string.IsNullOrEmpty(response))
                {
                    // The codes are tested in a fixed order and the first match wins, so a reply
                    // containing several codes stores only one message.
                    if (response.IndexOf("2x222D") != -1)
                    {
                        msg = "Error 2x222D : Your " + prodName + " license has been disabled, contact support.";
                        writeINI("LICERR", msg);
                    }
                    else if (response.IndexOf("2x222M") != -1)
                    {
                        msg = "Error 2x222M : Your " + prodName + " license has been migrated to new device.";
                        writeINI("LICERR", msg);
                    }
                    else if (response.IndexOf("1x111") != -1)
                    {
                        msg = "Error 1x111 : No records found for this license, please contact support.";
                        writeINI("LICERR", msg);
                    }
                    else
                    {
                        if (response.IndexOf("Error") == -1)
                        {
                            // Trial replies (mode "1") are one field, stored whole as details.
                            // Other modes carry details and a new registration id separated by
                            // '~', and index 1 throws if the separator is missing.
                            if (registration_mode == "1")
                            {
                                writeINI(keyDetails, Uri.UnescapeDataString(response.Trim()));
                            }
                            else
                            {
                                string[] sDtls2 = response.Split(new Char[] { '~' });
                                writeINI(keyDetails, Uri.UnescapeDataString(sDtls2[0].Trim()));
                                writeINI(keyRegId, sDtls2[1]);
                            }
                            writeINI(keyLastChecked, encryption.encrypt(DateTime.Today.ToString()));
                            writeINI("LICERR", "");
                            msg = "Your " + prodName + " Registration details have been updated successfully!";
                        }
                        else
                        {
                            msg = "Error 1: Unable to update registration details, please contact support";
                        }
                    }
                }
                else
                {
                    msg = "Error 2: Unable to update registration details, please contact support";
                }
            }
            catch
            {
                msg = "Error updating registration details.";
            }
            return msg;

        }
        /// <summary>
        /// Get Details from ini
        /// </summary>
        /// <returns></returns>
        public static string getDetails()
        {
            try
            {
                string details = readINI(keyDetails);
                string regid = encryption.decrypt(readINI(keyRegId));
                if (!string.IsNullOrEmpty(details))
                {
                    details = encryption.decrypt(details);
                    return regid + " | " + details;
                }
                else
                    return regid;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion Refresh Data

        #region Auto Update
        /// <summary>
        /// Get Random Number
        /// </summary>
        /// <returns></returns>
        public static string getRandom()
        {
            Random rand = new Random();
            int randomNumber = rand.Next();
            return Convert.ToString(randomNumber);
        }


        /// <summary>
        /// The upc parameter shadows the static field, so the caller's code is queried. A reply of
        /// 150 or more characters is treated as an error page, and an empty one means up to date.
        /// Otherwise the '|' fields give the version at index 0, and a newer server version returns
        /// "true|" + field 1 + "|" + field 3. For prodVersion "1.2" and reply "1.3|a|b|c", the
        /// result is "true|a|c". Bad version text or fewer than four fields go to the catch.
        /// </summary>
        public static string updateSoftware(string upc)
        {
            string msg = string.Empty;
            try
            {
                string url = otherURL + "index.php?route=information/download/api&product_code=" + upc;
                string response = urlClass.getMISUrl(url, "");
                if (response.Length < 150)
                {

                    if (string.IsNullOrEmpty(response))
                    {
                        msg = "Your " + prodName + " is already uptodate!";
                    }
                    else
                    {
                        String[] arrRes = response.Split(new Char[] { '|' });
                        Version lastVersion = new Version(prodVersion);
                        Version test = new Version(arrRes[0]);
                        int cc = lastVersion.CompareTo(test);

                        if (cc<0)
                            msg = "true|" + arrRes[1] + "|"+arrRes[3];
                        else
                            msg = "Your " + prodName + " is already uptodate!";
                    }
                }
                else
                {
                    msg = "Error reading response from server!";
                }
            }
            catch (Exception)
            {
                msg = "Error updating " + prodName + ", please contact support!";
            }
            return msg;
            
        }



        /// <summary>
        /// Here lastVersion is the key-name field; in updateSoftware the same name is a local
        /// Version. Returns true only when the given version is older than the stored one. A
        /// missing key, a missing file or unparseable text returns false.
        /// </summary>
        public static bool checkForUpdate(string version)
        {
            try
            {
                if (!string.IsNullOrEmpty(readINI(lastVersion)))
                {
                    Version currentVersion = new Version(version);
                    Version test = new Version(readINI(lastVersion));
                    int cc = currentVersion.CompareTo(test);

                    if (cc < 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Decrypts a non-empty reply. Returns empty when offline, when license_key is null, or
        /// when the request or decryption throws.
        /// </summary>
        public static string PINDetails()
        {
            string strURL = "";
            string result = string.Empty;
            if (isConnected())
            {
                try
                {
                    strURL = misURL + "mregister1?message=pindetails!1!1!1!1!" + Uri.EscapeDataString(license_key) + "!" + upc + "!1!1";
                    result = urlClass.getMISUrl(strURL, "");
                    if (!string.IsNullOrEmpty(result))
                    {
                        result = encryption.decrypt(result);
                    }
                }
                catch (Exception)
                {
                    result = string.Empty;
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from "false", so an offline device or a thrown request reports that literal. The
        /// mobile number and PIN are placed in their bang fields as given.
        /// </summary>
        public static string updatePINDetails(string mobile, string pin)
        {
            string strURL = "false";
            if (isConnected())
            {
                try
                {
                    string pinURL = misURL + "mregister1?message=updatepin!1!1!1!" + mobile + "!" + Uri.EscapeDataString(license_key) + "!" + upc + "!1!" + pin + "!1";
                    strURL = urlClass.getMISUrl(pinURL, "");
                }
                catch
                {
                }
            }
            return strURL;
        }

        /// <summary>
        /// Returns the raw server reply for the key, or an empty string when offline or when the
        /// request throws.
        /// </summary>
        public static string getPINSMS(string key)
        {
            string response = "";
            if (isConnected())
            {
                try
                {
                    string notifyURL = misURL + "index.php?route=sale/mregister/pinsms&key=" + key;
                    response = urlClass.getMISUrl(notifyURL, "");
                }
                catch
                {
                }
            }
            return response;
        }

        #region Message
        /// <summary>
        /// The upc parameter shadows the static field. The request goes to otherURL, and the reply
        /// is returned raw or as empty on failure.
        /// </summary>
        public static string checkMessageNew(string upc)
        {
            string strURL = string.Empty;
            if (isConnected())
            {
                try
                {
                    string url1 = otherURL + "index.php?route=information/download/apimsgnew&product_code=" + upc;
                    strURL = urlClass.getMISUrl(url1, "");
                }
                catch (Exception)
                {
                    strURL = string.Empty;
                }
            }
            return strURL;
        }
        #endregion Message

        #region Combo
        /// <summary>
        /// Writes only when a combo name is given, so an empty argument leaves whatever combo value
        /// the file already holds.
        /// </summary>
        private static void writeCombo(string comboProduct)
        {
            if (!string.IsNullOrEmpty(comboProduct))
                writeINI(keyCombo, encryption.encrypt(comboProduct));
        }
        #endregion

        #region Variables
        /// <summary>
        /// Set by checkRegistered and cleared by validation failures or dispose. checkRegistration
        /// reads it right after checkRegistered.
        /// </summary>
        public static bool isRegistered = false;
        /// <summary>
        /// Default base URL, replaced once by getMISUrl when the config fetch succeeds.
        /// </summary>
        public static string misURL = "https://registration.example/";
        public static string misURLTest = "https://test.registration.example/";
        public static string paymentURL = "https://payment.registration.example/";
        public static string otherURL = "https://downloads.registration.example/";
        /// <summary>
        /// Guards getMISUrl so the config endpoint is fetched successfully at most once per
        /// process.
        /// </summary>
        public static bool misURLSet = false;
        #endregion
    }

}
