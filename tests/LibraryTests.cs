/*
 * Tests smaller helpers: device ID parsing and vendor names, the comma-joined log file, and
 * processor performance counters. The assembly attribute turns off parallel runs for every test in
 * the assembly, because tests change the process-wide current directory.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HardwareMonitor.Tests
{
    public class VendorTests
    {
        [Fact]
        public void DeviceIdsGiveCategoryVendorAndProduct()
        {
            ALBEVAN.IDPair usb = ALBEVAN.Vendor.ToVIDPID(@"USB\VID_0403&PID_6001\A1B2");
            Assert.Equal(new[] { "USB", "0403", "6001" }, new[] { usb.CAT, usb.VID, usb.PID });
            ALBEVAN.IDPair pci = ALBEVAN.Vendor.ToVIDPID(@"PCI\VEN_8564&DEV_1234&SUBSYS_0\3");
            Assert.Equal(new[] { "PCI", "8564", "1234" }, new[] { pci.CAT, pci.VID, pci.PID });
            // An ID with neither a VID_ nor a VEN_ part gives an empty VID.
            ALBEVAN.IDPair other = ALBEVAN.Vendor.ToVIDPID(@"ACPI\PNP0501\1");
            Assert.Equal("", other.VID);
        }

        [Fact]
        public void VendorCodesGiveMakerNames()
        {
            Assert.Equal("FTDI", ALBEVAN.Vendor.Tostring("VID_0403"));
            Assert.Equal("Transcend", ALBEVAN.Vendor.Tostring("VEN_8564"));
            // A bare code such as "9004" also maps to a name, and an unknown code gives empty
            // text.
            Assert.Equal("Adaptec", ALBEVAN.Vendor.Tostring("9004"));
            Assert.Equal("", ALBEVAN.Vendor.Tostring("FFFF"));
        }
    }

    public class LogFileTests
    {
        [Fact]
        public void ItemsAreJoinedIntoOneLinePerWriteLogAndDeleteStartsAgain()
        {
            string dir = TestFolder.Make();
            // Log.File is opened by a relative name, so the current directory set here decides
            // where the file lands.
            Directory.SetCurrentDirectory(dir);
            Log.File log = new Log.File("t.log");
            log.Add("a");
            log.Add(2);
            log.Add(1.5f);
            log.WriteLog();
            log.WriteLine("line");
            log.WriteLog();
            // WriteLog joins the added items with commas into one line, WriteLine writes its text
            // as a line of its own, and a WriteLog with no items pending adds an empty line.
            Assert.Equal(new[] { "a,2,1.5", "line", "" }, File.ReadAllLines(Path.Combine(dir, "t.log")));
            log.Delete();
            Assert.False(File.Exists(Path.Combine(dir, "t.log")));
        }
    }

    public class CounterTests
    {
        [Fact]
        public void ProcessorCategoryAndTotalInstanceAreFound()
        {
            Assert.Contains("Processor", Performance.Counter.GetCategory());
            Assert.Contains("_Total", Performance.Counter.GetInstanceNames("Processor"));
            Assert.Empty(Performance.Counter.GetInstanceNames("No Such Category"));
        }

        [Fact]
        public void ProcessorTimeSeesABusyCore()
        {
            bool stop = false;
            // The thread spins until stop is set, keeping one core busy while ProcessorTime
            // samples. The Volatile read and write make sure the loop sees the change so Join
            // returns.
            Thread busy = new Thread(() => { while (!Volatile.Read(ref stop)) { } });
            busy.Start();
            float time = Performance.CPU.ProcessorTime();
            Volatile.Write(ref stop, true);
            busy.Join();
            Assert.InRange(time, 1f, 100f);
        }
    }
}
