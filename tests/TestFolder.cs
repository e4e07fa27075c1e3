using System;
using System.IO;

namespace HardwareMonitor.Tests
{
    internal static class TestFolder
    {
        public static string Make()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hwm-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(TestFolder).Assembly.Location), "Data", name);
        }

        /// <summary>
        /// Points the WMI stand-in at a repository and makes the library's cached readers read it.
        /// </summary>
        public static void UseWmi(string repository)
        {
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", repository);
            new DMI.BIOS();
            new DMI.BASEBOARD();
            new DMI.SYSTEM();
            new DMI.ENCLOSURE();
            new ALBEVAN.CPU();
            new ALBEVAN.OS();
        }
    }
}
