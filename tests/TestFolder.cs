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

        /// <summary>
        /// A board for the stand-ins: WMI gives its BIOS version and baseboard product (plus any
        /// further instances), the port drivers are opened again on the given state.
        /// </summary>
        public static void UseBoard(string bios, string product, string state, string moreWmi = "")
        {
            string dir = Make();
            string wmi = Path.Combine(dir, "board.wmi");
            string ports = Path.Combine(dir, "board.ioport");
            File.WriteAllText(wmi, "[Win32_BIOS]\nSMBIOSBIOSVersion = " + bios + "\n[Win32_BaseBoard]\nProduct = " + product + "\n" + moreWmi);
            File.WriteAllText(ports, state);
            Environment.SetEnvironmentVariable("IOPORT_STATE", ports);
            UseWmi(wmi);
            ALBEVAN.EC.InitEC();
            INPOUT32.GPIO.InitGPIO();
        }
    }
}
