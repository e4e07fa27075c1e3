/*
 * Prints a console report of what ALBEVAN reads from the board, one titled block per device or
 * reading group. The inventory blocks come first, from the library's static lists; each disk also
 * gets its own SmartData, built from its PNP device ID. The embedded controller blocks need
 * EC.InitEC to succeed. If it fails, only the service name is printed and Main returns, so the
 * temperature, voltage, COM supply and processor time blocks are skipped as well. EC.StopEC runs
 * after the last COM supply reading and before the processor time.
 */
using System;
using ALBEVAN;

namespace BoardInfo
{
    /// <summary>
    /// Prints what the ALBEVAN library reads of the board it runs on.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Print("Board", DMI.BIOS._BIOSVersion, DMI.BIOS._ReleaseDate, DMI.BIOS._SMBIOS,
                DMI.BASEBOARD._Manufacturer, DMI.BASEBOARD._Product, DMI.BASEBOARD._SerialNumber,
                DMI.SYSTEM._Name, DMI.SYSTEM._Vendor, DMI.ENCLOSURE._Manufacturer, DMI.ENCLOSURE._ChassisTypes);
            Print("CPU", ALBEVAN.CPU._Name, ALBEVAN.CPU._NumberOfCores, ALBEVAN.CPU._MaxClockSpeed);
            Print("OS", OS._Name, OS._Version, OS._ProductType, OS._InstallDate, OS._MUILanguages);

            foreach (MemoryInfo module in ALBEVAN.MEMORY.MemoryList)
            {
                Print("Memory", module._Name, module._DeviceLocator, module._CapacityString, module._FormFactor, module._MemoryType);
            }
            foreach (DiskInfo disk in ALBEVAN.DISK.DiskList)
            {
                // A new SmartData is made for each disk from its PNPDeviceID, and its figures
                // follow the disk's own fields in the same Disk block.
                SmartData smart = new SmartData(disk.PNPDeviceID);
                Print("Disk", disk._Name, disk._Model, disk._SerialNumber, disk._SizeString,
                    smart._Temperature, smart._PowerOnHours, smart._PowerOnCycle, smart._ReallocatedSector,
                    smart._TotalHostWrites, smart._TotalHostReads);
                // The two leading spaces in the title set partitions off under their disk; their
                // lines still get the usual four-space indent from Print.
                foreach (PartitionInfo partition in disk.Partition)
                {
                    Print("  Partition", partition._Name, partition._SizeString, partition._Bootable);
                }
            }
            foreach (NetInfo net in NET.NetList)
            {
                Print("Network", net._Name, net._MACAddress, net._Speed, net.IP._IPAddress, net.IP._IPSubnet,
                    net.IP._DefaultIPGateway, net.IP._DNSServerSearchOrder, net.IP._DHCPEnabled);
            }
            foreach (VideoInfo video in VIDEO.VideoList)
            {
                Print("Video", video._Name, video._HorizontalResolution, video._VerticalResolution, video._MemorySizeString);
            }
            foreach (SoundInfo sound in SOUND.SoundList)
            {
                Print("Sound", sound._Name, sound._Manufacturer, sound._Status);
            }
            foreach (SerialInfo port in Serial.SerialList)
            {
                Print("Serial", port._PortName, port._MaxBaudRate, port.CONFIG._BaudRate, port.CONFIG._Parity);
            }

            // Every reading from here to StopEC depends on this call, so a false return ends the
            // report here.
            if (!EC.InitEC())
            {
                Console.WriteLine("The port driver " + EC.ServiceName + " can't start.");
                return;
            }
            // The {3:00} and {4:00} formats pad minutes and seconds to two digits: 4 hours, 5
            // minutes and 6 seconds print as 4:05:06.
            Print("Embedded controller", "Version : " + EC.Version,
                string.Format("Power On : {0} = {1} + {2} [Normal + Abnormal]", EC.PowerOnCount, EC.NormalShutdown, EC.AbnormalShutdown),
                string.Format("Power On Time : {0} Years {1} Days {2}:{3:00}:{4:00}", EC.PowerOnYears, EC.PowerOnDays, EC.PowerOnHours, EC.PowerOnMins, EC.PowerOnSecs));
            Print("Temperature", "CPU : " + Temperature.CPU() + " ℃", "CPU Core : " + Temperature.CPUCore() + " ℃",
                "System : " + Temperature.SYS() + " ℃");
            // VCore is shown to three decimals; the other rails are shown to two.
            Print("Voltage", string.Format("VCore : {0:0.000} V", Voltage.VCore()), string.Format("3.3V : {0:0.00} V", Voltage.V33()),
                string.Format("5V : {0:0.00} V", Voltage.V5()), string.Format("12V : {0:0.00} V", Voltage.V12()),
                string.Format("Battery : {0:0.00} V", Voltage.BAT()));
            // Ports 1 to 6 inclusive are passed as plain ints.
            for (int port = 1; port <= 6; port++)
            {
                Print("COM" + port, "Supply : " + EC.COMVoltageString(port));
            }
            // The controller is stopped once its last reading is done; processor time is printed
            // afterwards.
            EC.StopEC();
            Print("Performance", string.Format("Processor Time : {0:0.0} %", Performance.CPU.ProcessorTime()));
        }

        /// <summary>
        /// Writes the title on its own line, then each line indented by four spaces. With no lines,
        /// only the title is printed, and a null line prints as the indent alone.
        /// </summary>
        private static void Print(string title, params string[] lines)
        {
            Console.WriteLine(title);
            foreach (string line in lines)
            {
                Console.WriteLine("    " + line);
            }
        }
    }
}
