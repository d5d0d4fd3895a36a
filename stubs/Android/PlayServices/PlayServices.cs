// Stands in for Google Play services (Android.Gms.Common) and Firebase (Iid, Messaging): they answer "not available".
namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Android.Content.Context context) => ConnectionResult.ServiceMissing;
        /// <summary>
        /// Always false, though Play services counts ServiceMissing as an error the user can
        /// resolve.
        /// </summary>
        public bool IsUserResolvableError(int errorCode) => false;
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Token => null;
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        public void SubscribeToTopic(string topic) { }
    }
}
