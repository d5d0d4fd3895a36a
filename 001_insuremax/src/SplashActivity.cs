/*
 * Runs the launch screen. On every resume it asks for a fixed set of runtime permissions, and the
 * first grant starts a background thread that prepares paths and databases and then checks the
 * licence registration. That check tries the main product first and then two fallback product
 * codes against the combo path, using a fresh registration object for each. validateRegistration
 * turns each response string into pass or fail and may itself open the renewal, register or info
 * screen. The showMessage flag it sets through showRenew stops the success path from also opening
 * MainActivity, and if every check fails the register screen is opened.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using Android;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Database.Sqlite;
using insuremax.Modal;
using System.Linq;
using System.IO;
using System.Net.NetworkInformation;
using Java.Lang;


namespace insuremax
{
		/// <summary>
		/// NoHistory removes the splash from the back stack once another screen opens, so pressing
		/// back does not return to it.
		/// </summary>
		[Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
		public class SplashActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback, PermissionResultCallback
		{
				/// <summary>
				/// Filled in OnResume and never cleared, so each resume appends the same eight
				/// permissions again.
				/// </summary>
				List<string> permissions = new List<string>();
				const int RequestLocationId = 0;
				PermissionUtils permission;

				protected override void OnCreate(Bundle bundle)
				{
						base.OnCreate(bundle);
					
						SetContentView(Resource.Layout.Splash);

						// hasPermission looks at the permissions the manifest requests, not at
						// whether they were granted, so this flag reflects the manifest only.
						if(hasPermission("MANAGE_EXTERNAL_STORAGE"))
						{
								logic.hasSMSPermission = true;
						}
				}

				

				public void PermissionGranted(int request_code)
				{
						// count starts at 1 and checkRegistration increments it first, so only the
						// first grant starts the registration thread; later grants from repeated
						// resumes do nothing.
						if(count == 1)
						{
								new System.Threading.Thread(new System.Threading.ThreadStart(() =>
								{
										checkRegistration();

								})).Start();
						}
				}

				public void PartialPermissionGranted(int request_code, List<string> granted_permissions)
				{
						showPermissionMsg();
				}

				public void PermissionDenied(int request_code)
				{
						showPermissionMsg();
				}

				public void NeverAskAgain(int request_code)
				{
				}

				/// <summary>
				/// Ok opens this app's system settings page so the user can grant the permissions
				/// there, and Cancel closes the splash.
				/// </summary>
				private void showPermissionMsg()
				{
						new Android.App.AlertDialog.Builder(this)
						.SetPositiveButton("Ok", (sender, args) =>
						{
								try
								{
										Intent intent = new Intent();
										intent.SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);
										Android.Net.Uri uri = Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName);
										intent.SetData(uri);

										StartActivity(intent);
								}
								catch (System.Exception ex)
								{
										RunOnUiThread(() =>
										{
												logic.msg(this, ex.Message, false);
										});
								}
						})
						.SetNegativeButton("Cancel", (sender, args) =>
						{
								Finish();

						})
						.SetMessage(logic.prodName + " requires permissions in order to work. Please grant permissions.")
						.SetTitle(logic.prodName)
						.Show();
				}

				protected override void OnResume()
				{
						permissions.Add(Manifest.Permission.WriteExternalStorage);
						permissions.Add(Manifest.Permission.ReadExternalStorage);
						permissions.Add(Manifest.Permission.ReadPhoneState);
						permissions.Add(Manifest.Permission.Internet);
						permissions.Add(Manifest.Permission.AccessWifiState);
						permissions.Add(Manifest.Permission.ReceiveBootCompleted);
						permissions.Add(Manifest.Permission.ForegroundService);
						permissions.Add(Manifest.Permission.PostNotifications);

						// A new PermissionUtils replaces the previous one on every resume, and
						// OnRequestPermissionsResult forwards results to whichever instance is
						// current.
						permission = new PermissionUtils(this);

						permission.check_permission(permissions, logic.prodName + " requires permissions in order to work. Please grant permissions.", 1);

						base.OnResume();
				}

				public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
				{
						permission.onRequestPermissionsResult(requestCode, permissions, grantResults);
				}

			/// <summary>
			/// The registration object. checkRegistration disposes and replaces it between product
			/// checks, and validateRegistration and refreshDetails read mode and details from
			/// whichever instance ran the latest check.
			/// </summary>
			private PrileTo.ZalroviaRegistrationMobile bl = new PrileTo.ZalroviaRegistrationMobile();

			private void refreshDetails()
			{
					// The stored registration details are loaded only when the NEW preference is
					// true.
					if(logic.readPrefBool(this,"NEW"))
					{
							bl.refreshDetails();

							try
							{
									// getID is split on '~': with 'a~b~c~d', end_date becomes b,
									// registration_mode c and license_key d. A string with fewer
									// parts throws partway through, and the catch keeps whatever
									// was already assigned.
									string[] ls = bl.getID().Split('~');
									logic.registration_mode = ls[2];
									logic.license_key = ls[3];
									logic.end_date = ls[1];
							}
							catch
							{

							}

							try
							{
									// Only the text after the first '|' is used, read as name,
									// email and mobile in that order; a missing '|' or too few
									// fields throws, and the error is ignored.
									string[] ls = bl.getDetails().Split('|')[1].Split('~');

									logic.name = ls[0].Trim();
									logic.mobile = ls[2].Trim();
									logic.email = ls[1].Trim();
							}
							catch
							{

							}

							
					}
				}


				private int count = 1;

				/// <summary>
				/// Runs on the worker thread started by PermissionGranted. The increment comes
				/// first so that a second grant does not start another run.
				/// </summary>
				private void checkRegistration()
				{
						count ++;

						logic.setPath(this);

				    DatabaseNew.OpenDatabse(this);

						dbUpgrade.UpgradeDB(this);

						try
						{
								// Writes the default only when the preference is unset, so a saved
								// choice is kept.
								if (string.IsNullOrEmpty(logic.readPrefString(this, "POSTER_LANG")))
								{
										logic.writePrefString(this, "POSTER_LANG", "English,Hindi");
								}
						}
						catch
						{

						}

						try
						{
								// On SDK versions newer than O, an "id" extra from the launching
								// intent is saved as CID and passed to setMachineID. On O and
								// earlier an empty id is passed, and any exception is ignored.
								if ((Build.VERSION.SdkInt) > BuildVersionCodes.O)
								{
										var id = Intent.GetStringExtra("id");

										if (!string.IsNullOrEmpty(id))
										{
												logic.writeINI("CID", id);
										}

										logic.setMachineID(this, id);
								}
								else
								{
										logic.setMachineID(this, "");
								}

						}
						catch (System.Exception ex2)
						{
								string str = ex2.Message + ex2.StackTrace;
						}

						logic.version = PackageManager.GetPackageInfo(PackageName, 0).VersionCode;
						logic.versionName = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

						bl.authRequest("YOUR_AUTH_KEY");
						// This first check only decides logic.hasBMA; the product checks below
						// decide the registration itself.
						string ok = bl.checkRegistration("ZALROVIA Mobile Agent Pro", "BMAPR", logic.pathBMA, logic.machine_id, logic.old_machine_id);

						bl.dispose();

						bl = new PrileTo.ZalroviaRegistrationMobile();

						if (ok == "true")
						{
								logic.hasBMA = true;
						}
						else
						{
								logic.hasBMA = false;

						}

						string ret = "";
						
						// first is true here, so an expired main licence with a combo file present
						// returns false and falls through to the combo checks.
						ret = bl.checkRegistration(logic.productname, logic.upc, logic.path, logic.machine_id, "");

						if (validateRegistration(ret, true))
						{
								// When validateRegistration has already opened the renewal or
								// register screen through showRenew, MainActivity is not started.
								if(!showMessage)
								{
										logic.isRegistered = true;

										refreshDetails();

										StartActivity(typeof(MainActivity));
								}
							
						}
						else
						{
							
								ret = "";
							
								bl.dispose();

								bl = new PrileTo.ZalroviaRegistrationMobile();

								// First fallback: the COMBO code against pathcombo, using the CID
								// saved earlier as the machine id when there is one.
								logic.upc = "COMBO";

								string id = logic.readINI("CID");

								if(!string.IsNullOrEmpty(id))
								{
										logic.machine_id = id;
								}

								ret = bl.checkRegistration(logic.prodName, logic.upc, logic.pathcombo, logic.machine_id, "");

								if (validateRegistration(ret, false))
								{
										if (!showMessage)
										{
												logic.isRegistered = true;
												logic.hasBMA = true;

												refreshDetails();

												StartActivity(typeof(MainActivity));
										}
								}
								else
								{
									
										ret = "";

										bl.dispose();

										bl = new PrileTo.ZalroviaRegistrationMobile();

										// Second fallback: the same path and machine id under the
										// SCOMB code.
										logic.upc = "SCOMB";

										ret = bl.checkRegistration(logic.prodName, logic.upc, logic.pathcombo, logic.machine_id, "");

										if (validateRegistration(ret, false))
										{
												if (!showMessage)
												{
														logic.isRegistered = true;
														logic.hasBMA = true;

														refreshDetails();

														StartActivity(typeof(MainActivity));
												}
										}
										else
										{
												// All three checks failed. The code shows a prompt,
												// runs one more check under a third code, marks the
												// app unregistered and opens the register screen in
												// a new task.
												logic.upc = "BLISM";


												RunOnUiThread((() =>
												{
														logic.msg(this, "Please register your " + logic.productname + " copy!", false);
												}));

												bl.checkRegistration(logic.productname, logic.upc, logic.path, logic.machine_id, "");

												logic.isRegistered = false;
												Intent intent = new Intent(this, typeof(registerActivity));
												intent.SetFlags(ActivityFlags.NewTask);

												StartActivity(intent);
										}
								}
						}

				}

				/// <summary>
				/// Set by showRenew; once true, later passing checks do not start MainActivity.
				/// </summary>
				private bool showMessage;

				/// <summary>
				/// Returns true for "true", for a "false" response that carries a message, and for
				/// any other non-empty text without "false". Returns false for an empty response,
				/// for "errfalse", and for a "false" response with no usable message.
				/// </summary>
				private bool validateRegistration(string retval, bool first = false)
				{
						if (!string.IsNullOrEmpty(retval))
						{
								if (retval == "true")
								{
										logic.isRegistered = true;
										logic.regMode = bl.getMode();

										return true;
								}


								// This test must come before the "false" test because "errfalse"
								// also contains "false".
								if (retval.IndexOf("errfalse") != -1)
								{
										logic.isRegistered = false;

										Intent intent = new Intent(this, typeof(infoService));
										intent.PutExtra("info", "licerr");

										StartActivity(intent);

										return false;
								}


								if (retval.IndexOf("false") != -1)
								{
										try
										{
												// "false" alone splits into one part, so parts[1]
												// throws and the catch returns false. "false|" gives
												// an empty message and returns false. "false|some
												// text" shows the text, opens a screen through
												// showRenew and returns true.
												string[] parts = retval.Split('|');
												if (!string.IsNullOrEmpty(parts[1].Trim()) && parts[1].Trim() != "false")
												{
														logic.regMode = bl.getMode();
														logic.isRegistered = false;
														checkComboExists();

														// Only on the first check: an expired message with a
														// combo file present returns false so the caller
														// tries the combo codes instead of showing the
														// renewal screen.
														if(first && parts[1].Contains("expired") && checkCombo)
														{
																logic.isRegistered = false;
																return false;
														}

														
															RunOnUiThread(() =>
														{
																logic.msg(this, parts[1], false);

														});
															
														showRenew(parts[1]);


														// Returns true even though isRegistered is false;
														// showRenew has set showMessage, so the caller does
														// not open MainActivity.
														return true;
												}
												else
												{
														logic.isRegistered = false;
														return false;
												}
									
										}
										catch
										{
												logic.isRegistered = false;
												return false;
										}
								}
								else
								{
										// Any other non-empty text counts as registered and is
										// shown to the user as a notice.
										logic.isRegistered = true;
										logic.regMode = bl.getMode();

										RunOnUiThread(() =>
										{
												logic.msg(this, retval, false);

										});

										// A plain substring test: any text containing the letters
										// "is" is kept as the renewal text.
										if (retval.Contains("is"))
										{
												logic.renewalText = retval;
												logic.renewal = true;
										}
										else
										{
												logic.renewalText = "";
												logic.renewal = false;
										}

										// Trial status needs both mode "1" and the phrase "will
										// expire"; any other case clears it.
										if (logic.regMode == "1" && retval.Contains("will expire"))
										{
												logic.isTrail = true;

										}
										else
										{
												logic.isTrail = false;
										}

										return true;
								}
						}
						else
						{
								logic.isRegistered = false;

								return false;
						}
				}


		/// <summary>
		/// Set by checkComboExists and read only in validateRegistration.
		/// </summary>
		private bool checkCombo;


		private void checkComboExists()
		{
				try
				{
						// The file names are appended directly to pathcombo, so that path must end
						// with a separator. Either file counts as present, and an exception is
						// treated as present too.
						if (File.Exists(logic.pathcombo + "COMBONEW.DLL"))
						{
								checkCombo = true;
						}
						else if (File.Exists(logic.pathcombo + "SCOMBNEW.DLL"))
						{
								checkCombo = true;
						}
						else
						{
								checkCombo = false;
						}
				}
				catch
				{
						checkCombo = true;
				}
			}

		/// <summary>
		/// showMessage is set before the message is checked, so even an empty message stops
		/// MainActivity from opening. An "Invalid registration" message opens the register screen;
		/// any other message opens the renewal screen in expired mode.
		/// </summary>
		private void showRenew(string msg)
		{
				showMessage = true;

				if (!string.IsNullOrEmpty(msg))
				{
						if (msg.IndexOf("Invalid registration") != -1)
						{
								Intent intent = new Intent(this, typeof(registerActivity));
								intent.SetFlags(ActivityFlags.NewTask);

								StartActivity(intent);
						}
						else
						{
								Intent intent = new Intent(this, typeof(activity_renewal));
								intent.SetFlags(ActivityFlags.NewTask);
								intent.PutExtra("mode", "expired");

								StartActivity(intent);
						}
				}
		}


		private void showRenew1(string msg)
		{
				if (!string.IsNullOrEmpty(msg))
				{
						if (msg.IndexOf("Invalid registration") != -1)
						{
								Intent intent = new Intent(this, typeof(registerActivity));
								intent.SetFlags(ActivityFlags.NewTask);

								StartActivity(intent);
						}
						else
						{
								if (logic.regMode == "2")
								{
										new Android.App.AlertDialog.Builder(this)
															.SetPositiveButton("Renew", (sender, args) =>
															{

																	Intent intent = new Intent(this, typeof(infoService));
																	intent.PutExtra("info", "user");
																	intent.SetFlags(ActivityFlags.NewTask);

																	StartActivity(intent);

															})
															.SetNegativeButton("Cancel", (sender, args) =>
															{
																	Finish();

															})
															.SetMessage(msg)
															.SetTitle(logic.productname)
															.Show();
								}
								else
								{
										new Android.App.AlertDialog.Builder(this)
															.SetPositiveButton("Buy Now", (sender, args) =>
															{

																	Intent intent = new Intent(this, typeof(registerActivity));
																	intent.SetFlags(ActivityFlags.NewTask);

																	StartActivity(intent);

															})
															.SetNegativeButton("Cancel", (sender, args) =>
															{

															})
															.SetMessage(msg)
															.SetTitle(logic.productname)
															.Show();
								}
						}
				}
		}

		private void setMachineID()
		{
				try
				{
						logic.android_id = logic.machine_id = Android.Provider.Settings.System.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
				}
				catch
				{

				}
		}

		/// <summary>
		/// Matches by substring against the permissions requested in the manifest, so a short name
		/// such as "MANAGE_EXTERNAL_STORAGE" matches its full form. Returns false when nothing is
		/// requested or the lookup throws.
		/// </summary>
		public bool hasPermission(string permission)
		{
				try
				{
						PackageInfo info = this.PackageManager.GetPackageInfo(this.PackageName, PackageInfoFlags.Permissions);
						if (info.RequestedPermissions != null)
						{
								foreach (string p in info.RequestedPermissions)
								{
										if (p.Contains(permission))
										{
												return true;
										}
								}
						}
				}
				catch
				{ }
				return false;
		}
	}
}
