// Stands in for Mono.Android's Android.OS: Build, Bundle, Environment, StrictMode.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public enum BuildVersionCodes { O = 26, Q = 29, R = 30, Tiramisu = 33 }

    public static class Build
    {
        public static string Brand = "generic";
        public static string Manufacturer = "AndroidHost";
        public static string Model = "Device stand-in";

        public static class VERSION
        {
            /// <summary>
            /// The SDK level is fixed at 33 here; on a device it is that device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt = (BuildVersionCodes)33;
            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void PutString(string key, string value) => Values[key] = value;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(AndroidHost.Device.SdCard);
        public static bool IsExternalStorageManager => AndroidHost.Device.IsGranted("android.permission.MANAGE_EXTERNAL_STORAGE");
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(AndroidHost.Device.SdCard, type));
    }

    public static class StrictMode
    {
        /// <summary>
        /// This has no effect in the stub.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy) { }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }
}
