/*
 * Defines four outcomes of a permission request, each keyed by request code; a partial grant also
 * lists the permissions that were granted.
 */
using System.Collections.Generic;
using Android.App;

namespace insuremax
{
		public interface PermissionResultCallback
		{
				void PermissionGranted(int request_code);
				void PartialPermissionGranted(int request_code, List<string> granted_permissions);
				void PermissionDenied(int request_code);
				void NeverAskAgain(int request_code);
		}
}
