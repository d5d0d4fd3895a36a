// Stands in for the Vivek.FFMpeg.Xamarin binding: runs Debian's ffmpeg with the same arguments and hands each stderr line to the callback.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;

namespace Vivek.FFMpeg.Xamarin
{
    public static class FFMpegLibrary
    {
        public static async Task<int> Run(CancellationToken token, Context context, string command, Action<string> logger)
        {
            var psi = new ProcessStartInfo("ffmpeg") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (var a in Split(command)) psi.ArgumentList.Add(a);
            AndroidHost.Device.Working(1);
            try
            {
                using var p = Process.Start(psi);
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) logger?.Invoke(e.Data); };
                p.BeginErrorReadLine();
                using (token.Register(() => { try { p.Kill(); } catch { } }))
                    await p.WaitForExitAsync();
                token.ThrowIfCancellationRequested();
                return p.ExitCode;
            }
            finally { AndroidHost.Device.Working(-1); }
        }

        /// <summary>Splits a command line as a shell does: spaces separate, double quotes group.</summary>
        static List<string> Split(string command)
        {
            var args = new List<string>();
            var cur = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in command)
            {
                if (c == '"') { quoted = !quoted; any = true; }
                else if (c == ' ' && !quoted) { if (any) args.Add(cur.ToString()); cur.Clear(); any = false; }
                else { cur.Append(c); any = true; }
            }
            if (any) args.Add(cur.ToString());
            return args;
        }
    }
}
