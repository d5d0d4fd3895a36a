using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;

namespace insuremax
{
    /// <summary>
    /// Asks for the permissions not yet granted and reports the answer to the activity, which must
    /// implement PermissionResultCallback.
    /// </summary>
    public class PermissionUtils
    {
        private readonly Activity current_activity;
        private readonly PermissionResultCallback permissionResultCallback;
        private int req_code;

        public PermissionUtils(Activity activity)
        {
            current_activity = activity;
            permissionResultCallback = (PermissionResultCallback)activity;
        }

        /// <summary>
        /// All granted already: PermissionGranted at once. Otherwise the missing ones are requested
        /// and the answer comes back through onRequestPermissionsResult.
        /// </summary>
        public void check_permission(List<string> permissions, string dialog_content, int request_code)
        {
            req_code = request_code;
            List<string> listPermissionsNeeded = permissions.Distinct()
                .Where(p => ContextCompat.CheckSelfPermission(current_activity, p) != Permission.Granted).ToList();

            if (listPermissionsNeeded.Count > 0)
            {
                ActivityCompat.RequestPermissions(current_activity, listPermissionsNeeded.ToArray(), request_code);
            }
            else
            {
                permissionResultCallback.PermissionGranted(request_code);
            }
        }

        /// <summary>
        /// All granted: PermissionGranted. A denied one whose rationale is no longer shown was denied
        /// with "don't ask again": NeverAskAgain. Otherwise some granted: PartialPermissionGranted
        /// with those, none: PermissionDenied.
        /// </summary>
        public void onRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode != req_code || permissions.Length == 0)
            {
                return;
            }
            List<string> granted = new List<string>();
            bool neverAskAgain = false;
            for (int i = 0; i < permissions.Length; i++)
            {
                if (grantResults[i] == Permission.Granted)
                {
                    granted.Add(permissions[i]);
                }
                else if (!ActivityCompat.ShouldShowRequestPermissionRationale(current_activity, permissions[i]))
                {
                    neverAskAgain = true;
                }
            }

            if (granted.Count == permissions.Length)
            {
                permissionResultCallback.PermissionGranted(requestCode);
            }
            else if (neverAskAgain)
            {
                permissionResultCallback.NeverAskAgain(requestCode);
            }
            else if (granted.Count > 0)
            {
                permissionResultCallback.PartialPermissionGranted(requestCode, granted);
            }
            else
            {
                permissionResultCallback.PermissionDenied(requestCode);
            }
        }
    }
}
