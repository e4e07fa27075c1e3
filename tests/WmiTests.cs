/*
 * Runs xUnit checks of the hardware readers against a fixed WMI repository file copied beside the
 * test assembly. The constructor points the readers at that file, and each fact then reads static
 * or listed values and compares their formatted strings. Underscore-prefixed members return "Label
 * : value" text, while plain members return the bare value.
 */
using System;
using System.Linq;
using ALBEVAN;
using Xunit;

namespace HardwareMonitor.Tests
{
    public class WmiTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so this runs before each test. It sets
        /// WMI_REPOSITORY and constructs the reader types so their static values come from
        /// machine.wmi.
        /// </summary>
        public WmiTests()
        {
            TestFolder.UseWmi(TestFolder.Data("machine.wmi"));
        }

        [Fact]
        public void DmiReadsBiosBoardSystemAndEnclosure()
        {
            Assert.Equal("2020/02/29", DMI.BIOS.ReleaseDate);
            Assert.Equal("SMBIOS : 2.8", DMI.BIOS._SMBIOS);
            Assert.Equal("Product : XBAY-900", DMI.BASEBOARD._Product);
            Assert.Equal("SN-TEST-1", DMI.BASEBOARD.SerialNumber);
            Assert.Equal("Test Model", DMI.SYSTEM.Name);
            // Multi-valued chassis types come out joined with commas and no spaces, whereas
            // language lists are joined with ", ".
            Assert.Equal("3,10,23", DMI.ENCLOSURE.ChassisTypes);
        }

        [Fact]
        public void CpuNameDropsTrademarks()
        {
            Assert.Equal("Intel Core i5-6500 CPU @ 3.20GHz", ALBEVAN.CPU.Name);
            Assert.Equal("4", ALBEVAN.CPU.NumberOfCores);
            // ToString prefixes the cleaned name with "CPU : ".
            Assert.Equal("CPU : Intel Core i5-6500 CPU @ 3.20GHz", new ALBEVAN.CPU().ToString());
        }

        [Fact]
        public void OsNameServicePackProductTypeAndInstallDate()
        {
            Assert.Equal("Windows 10 Pro SP2", OS.Name);
            Assert.Equal("Server", OS.ProductType);
            // Both sides use the current time zone and culture, so the check holds on any machine:
            // 11:00 UTC becomes local time before formatting.
            Assert.Equal(new DateTime(2020, 3, 1, 11, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), OS.InstallDate);
            Assert.Equal("en-US, de-DE", OS.MUILanguages);
        }

        [Fact]
        public void MemoryModulesWithCapacityAndCodeNames()
        {
            MemoryInfo[] modules = ALBEVAN.MEMORY.MemoryList.ToArray();
            Assert.Equal(2, modules.Length);
            Assert.Equal("Physical Memory 0 [8 GB]", modules[0].Name);
            // Capacities keep one decimal where needed, so 1.5 GB is not rounded to 2 GB.
            Assert.Equal("Physical Memory 1 [1.5 GB]", modules[1].Name);
            Assert.Equal("DIMM [8]", modules[0].FormFactor);
            Assert.Equal("DDR3 [24]", modules[0].MemoryType);
            // An unmapped code still shows its number as "Unknown [23]", in the same "Name [code]"
            // shape as the mapped ones.
            Assert.Equal("Unknown [23]", modules[1].MemoryType);
            Assert.Equal("Synchronous [128]", modules[0].TypeDetail);
            Assert.Equal("DDR4 [26]", modules[0].SMBIOSMemoryType);
            Assert.Equal("2400ns", modules[0].Speed);
        }

        [Fact]
        public void DisksWithTheirPartitionsSizeAndDecodedSerial()
        {
            DiskInfo[] disks = ALBEVAN.DISK.DiskList.ToArray();
            Assert.Equal(2, disks.Length);
            Assert.Equal("Test SSD [256.1 GB]", disks[0].Name);
            Assert.Equal("ABC12", disks[0].SerialNumber);
            Assert.Equal("PLAIN-42", disks[1].SerialNumber);
            // A zero-size partition prints as "[0]" with no unit.
            Assert.Equal(new[] { "Disk #0, Partition #0 [100 MB]", "Disk #0, Partition #1 [0]" }, disks[0].Partition.Select(p => p.Name));
            Assert.Equal(new[] { "Disk #1, Partition #0 [0]" }, disks[1].Partition.Select(p => p.Name));
            // PartitionList holds partitions across all disks: 2 on disk 0 and 1 on disk 1 give 3.
            Assert.Equal(3, PARTITION.PartitionList.Count);
        }

        [Fact]
        public void NetKeepsWiredAdaptersWithTheirIpConfiguration()
        {
            NetInfo net = Assert.Single(NET.NetList);
            Assert.Equal("Wired", net.Name);
            Assert.Equal("100Mbps", net.Speed);
            Assert.Equal(new[] { "10.0.0.5", "fe80::5" }, net.IP.IPAddress);
            // Masks pair with addresses by position; "64" is the prefix length for fe80::5.
            Assert.Equal(new[] { "255.0.0.0", "64" }, net.IP.IPSubnet);
            Assert.Equal(new[] { "10.0.0.1" }, net.IP.DefaultIPGateway);
            Assert.Equal("a.example, b.example", net.IP.DNSDomainSuffixSearchOrder);
            Assert.Equal("0, 10", net.IP.GatewayCostMetric);
        }

        [Fact]
        public void VideoSoundAndSerialPorts()
        {
            VideoInfo video = Assert.Single(VIDEO.VideoList);
            Assert.Equal("Test Graphics", video.Name);
            Assert.Equal("VGA [5]", video.Architecture);

            SoundInfo sound = Assert.Single(SOUND.SoundList);
            Assert.Equal("Manufacturer : Test Sound Co.", sound._Manufacturer);

            SerialInfo[] ports = Serial.SerialList.ToArray();
            Assert.Equal(new[] { "COM1", "COM2" }, ports.Select(p => p.PortName));
            Assert.Equal("115200", ports[0].MaxBaudRate);
            Assert.Equal(new[] { "9600", "19200" }, ports.Select(p => p.CONFIG.BaudRate));
            Assert.Equal("None", ports[0].CONFIG.Parity);
            Assert.Equal(new[] { "COM1", "COM2" }, ports.Select(p => p.CONFIG.Name));
            Assert.Equal("Binary Mode Enabled : True", ports[0].CONFIG._BinaryModeEnabled);
        }

        [Fact]
        public void SmartDataAttributesThresholdsFiguresAndStatus()
        {
            SmartData smart = new SmartData(@"SCSI\DISK&VEN_&PROD_SSD\0");
            Assert.False(smart.Status);
            // Attributes keep this ID order, so index 3 is ID 194, named Temperature, and the
            // thresholds below line up with it.
            Assert.Equal(new[] { 5, 9, 12, 194, 241, 242 }, smart.AttribList.Select(a => a.ID));
            Assert.Equal("Temperature", smart.AttribList[3].Name);
            Assert.Equal(new[] { 10, 0, 0, 20, 0, 0 }, smart.AttribList.Select(a => a.Threshold));
            Assert.Equal(new[] { 38, 7, 1234, 321 }, new[] { smart.Temperature, smart.ReallocatedSector, smart.PowerOnHours, smart.PowerOnCycle });
            // The expected value is 4096 + 2 × 65536 = 135168.
            Assert.Equal(4096 + 2 * 65536, smart.TotalHostWrites);
            Assert.Equal(500 + 65536, smart.TotalHostReads);
            Assert.Equal("Power On Hours : 1,234 Hours", smart._PowerOnHours);

            // Temperature is -1 for this device ID instead of an exception.
            Assert.Equal(-1, new SmartData(@"SCSI\DISK&VEN_&PROD_NONE\9").Temperature);

            SmartData worn = new SmartData(@"SCSI\DISK&VEN_&PROD_OLD\2");
            // 32768 × 65536 is 2^31, one past int.MaxValue, so the L suffix keeps the constant in
            // long. The sum is 2147483664.
            Assert.Equal(new long[] { 50000, 36864 + 65536, 16 + 32768L * 65536 },
                new long[] { worn.PowerOnHours, worn.TotalHostWrites, worn.TotalHostReads });
        }

        [Fact]
        public void DiskTemperaturesFollowTheDrives()
        {
            // DISK() lists temperatures in drive order; the first matches the 38 read through
            // SmartData above.
            Assert.Equal(new[] { 38, 44 }, Temperature.DISK());
            Assert.Equal(38, Temperature.DISK0());
            Assert.Equal(44, Temperature.DISK1());
        }
    }
}
