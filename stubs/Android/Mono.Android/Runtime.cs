// Stands in for Mono.Android's Android.Runtime: resource id updates, GeneratedEnum, JavaCast, Android.Util.Log.
using System;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool done;
        static readonly object gate = new object();

        /// <summary>Runs the app's Resource.UpdateIdValues once, as the Android runtime does.</summary>
        public static void UpdateIdValues()
        {
            lock (gate)
            {
                if (done || AndroidHost.Device.App == null) return;
                done = true;
                foreach (var t in AndroidHost.Device.App.GetTypes())
                    if (t.Name == "Resource" && t.DeclaringType == null)
                        t.GetMethod("UpdateIdValues")?.Invoke(null, null);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class Extensions
    {
        /// <summary>
        /// The stub does a plain .NET cast, which throws InvalidCastException unless the object is
        /// already a T. Mono.Android's JavaCast can also wrap a Java object of a matching Java
        /// type.
        /// </summary>
        public static T JavaCast<T>(this object instance) where T : class => (T)instance;
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg) { AndroidHost.Device.Record("log", "D/" + tag + ": " + msg); return 0; }
        public static int Info(string tag, string msg) { AndroidHost.Device.Record("log", "I/" + tag + ": " + msg); return 0; }
        public static int Error(string tag, string msg) { AndroidHost.Device.Record("log", "E/" + tag + ": " + msg); return 0; }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels;
        public int HeightPixels;
        public float Density;
    }
}
