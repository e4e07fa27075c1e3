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
        /// WMI text of a board with that BIOS version and baseboard product; more properties of
        /// the baseboard, then further instances, may follow.
        /// </summary>
        public static string Board(string bios, string product)
        {
            return "[Win32_BIOS]\nSMBIOSBIOSVersion = " + bios + "\n[Win32_BaseBoard]\nProduct = " + product + "\n";
        }

        /// <summary>
        /// Points the stand-ins at a machine: WMI as given, the port drivers opened again on the
        /// given state.
        /// </summary>
        public static void UseBoard(string wmi, string state)
        {
            string dir = Make();
            File.WriteAllText(Path.Combine(dir, "board.wmi"), wmi);
            File.WriteAllText(Path.Combine(dir, "board.ioport"), state);
            Environment.SetEnvironmentVariable("IOPORT_STATE", Path.Combine(dir, "board.ioport"));
            UseWmi(Path.Combine(dir, "board.wmi"));
            ALBEVAN.EC.InitEC();
            INPOUT32.GPIO.InitGPIO();
        }

        public static void UseBoard(string bios, string product, string state)
        {
            UseBoard(Board(bios, product), state);
        }
    }
}
