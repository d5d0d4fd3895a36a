using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InsureMax.Tests
{
    /// <summary>A new phone in its own folder for each test, with the app installed.</summary>
    public abstract class Phone : IDisposable
    {
        protected Phone()
        {
            string folder = Path.Combine(Path.GetTempPath(), "insuremax-tests", Guid.NewGuid().ToString("N"));
            Device.Boot(typeof(insuremax.SplashActivity).Assembly, folder);
        }

        /// <summary>Starts the app and grants its permissions: with no licence, it stops at registration.</summary>
        protected static void StartToRegistration()
        {
            Device.Launch();
            Device.Grant();
            Assert.True(Device.WaitFor(() => Device.Top is insuremax.registerActivity));
        }

        protected static string[] Toasts => Device.Events("toast").Select(e => e.text).ToArray();

        public void Dispose()
        {
            Device.WaitIdle(300);
            Assert.Empty(Device.Events("crash"));
        }
    }
}
