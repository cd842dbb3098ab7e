using System;
using System.Diagnostics;
using System.IO;

namespace ValraZo.Tests
{
    /// <summary>The stand-in appliance on port 18443 (the tests' ApplianceUrl), for user alice/secret in realm corp.</summary>
    public class ApplianceFixture : IDisposable
    {
        private readonly Process process;

        public ApplianceFixture()
        {
            string testDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string configuration = Path.GetFileName(Path.GetDirectoryName(testDir));
            string dll = Path.GetFullPath(Path.Combine(testDir, "../../../../../stubs/Appliance/bin", configuration, "net10.0/StandIn.Appliance.dll"));
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port 18443 --user alice --password secret --realm corp")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            process = Process.Start(start);
            string line;
            // Reads standard output until the ready line appears; a null line means the process
            // ended first.
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("Appliance listening"))
            {
            }
            if (line == null)
                throw new InvalidOperationException("The appliance stand-in did not start: " + dll);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
