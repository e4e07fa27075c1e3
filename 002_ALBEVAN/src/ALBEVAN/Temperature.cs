/*
 * Reads temperatures as integers from three kinds of source: processor registers, a hardware
 * monitor reached through I/O ports, and SMART data for each listed disk. SYS and CPU choose a
 * method by the first three characters of the BIOS version, then call CPUCore, SYS_Temp or an EC
 * port read. Several paths fall back to 0 when no reading is taken. SYS_Temp and the single-disk
 * methods swallow exceptions, while the BIOS version lookup and DISK do not.
 */
using System;
using System.Collections.Generic;

namespace ALBEVAN
{
    public class Temperature
    {
        /// <summary>
        /// Only the listed BIOS prefixes give a reading, and any other prefix returns 0. A version
        /// shorter than three characters throws from Substring, and nothing here catches it.
        /// </summary>
        public static int SYS() //System Temperature
        {
            int ret = 0;
            string ver = DMI.BIOS.BIOSVersion.Substring(0, 3);

            switch (ver)
            {
                case "X72":
                case "X7C": //518PF Series
                case "7CE":
                case "7CF": //815PEM Series
                case "X7CE":
                case "X7CF":
                case "X7E": //815EG Seiries
                case "X7G":
                case "X73": //6500SR Series 
                    ret = SYS_Temp();
                    break;
                case "D18":
                case "X8F"://810P
                    ret = EC.ReadIO(0xA25, 0x83, 12);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Unlike SYS, an unlisted prefix falls to the default case and still reads the core
        /// sensor, so only the X8F prefix takes the EC path.
        /// </summary>
        public static int CPU() //CPU Temperature
        {
            int ret = 0;
            string ver = DMI.BIOS.BIOSVersion.Substring(0, 3);

            switch (ver)
            {
                case "D18": //512SA Series
                case "X72":
                case "X7C": //518PF Series
                case "7CE":
                case "7CF": //815PEM Series
                case "X7CE":
                case "X7CF":
                case "X7E": //815EG Seiries
                case "X7G":
                case "X73": //6500SR Series
                    ret = CPUCore();
                    break;
                case "X8F"://810P
                    ret = EC.ReadIO(0xA25, 0x80, 0x6B);
                    break;
                default://Default
                    ret = CPUCore();
                    break;

            }
            return ret;
        }

        public static int CPUCore() //CPU Core Temperature
        {
            ulong Tj = 0;
            ulong t;

            // If this register can't be read, t is set to 100. Otherwise bits 16 to 23 give the
            // limit that the core reading is counted down from.
            if (XPORTIO.GPIO.ReadMSR(0x1a2, out Tj) != true)
            {
                t = 100;
            }
            else
            {
                t = ((Tj >> 16) & 0xFF);
            }

            ulong tempValue = 0;
            ulong delta = 0;
            // Without the core's own reading there is no temperature, and 0 is returned.
            if (XPORTIO.GPIO.ReadMSR(0x19C, out tempValue) != true)
            {
                return 0;
            }
            // Bits 16 to 22 give how far the core sits below t. For example, t = 100 and delta =
            // 35 returns 65.
            delta = ((tempValue & 0x7F0000) >> 16);

            // t is at most 255 and delta at most 127, so the difference always fits
            // Convert.ToInt16 and lies between -127 and 255.
            return Convert.ToInt16((long)t - (long)delta);
        }

        private static int SYS_Temp() //HW monitor temperature
        {
            int ret = 0;
            try
            {
                // Bank 3 is selected before the index write. Then 0x0C goes to port 0x295, and the
                // value is read from 0x296 after a 100 ms wait.
                XPORTIO.GPIO.SelectBank(3);
                XPORTIO.GPIO.Write(0x295, 0x0C);
                System.Threading.Thread.Sleep(100);
                ret = XPORTIO.GPIO.Read(0x296);
                // The bank is set back to 0 only after the read. Any exception leaves ret at 0.
                XPORTIO.GPIO.SelectBank(0);
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Adds one entry per disk, in DiskList order. Unlike DISK0 and DISK1, exceptions from
        /// SmartData are not caught here.
        /// </summary>
        public static List<int> DISK()
        {
            List<int> ret = new List<int>();
            foreach (DiskInfo d in ALBEVAN.DISK.DiskList)
            {
                SmartData smartData = new SmartData(d.PNPDeviceID);
                ret.Add(smartData.Temperature);
            }
            return ret;
        }

        public static int DISK0()
        {
            int ret = 0;
            String id = "";
            try
            {
                // The last disk whose DeviceID contains the text supplies the id. If none matches,
                // SmartData is built with the empty id, and any exception leaves ret at 0.
                foreach (DiskInfo d in ALBEVAN.DISK.DiskList)
                {
                    if (d.DeviceID.IndexOf("PHYSICALDRIVE0") >= 0)
                    {
                        id = d.PNPDeviceID;
                    }
                }
                SmartData smartData = new SmartData(id);
                ret = smartData.Temperature;
            }
            catch
            {
            }
            return ret;
        }

        public static int DISK1()
        {
            int ret = 0;
            String id = "";
            try
            {
                // Uses the same search as DISK0. IndexOf also matches names such as
                // PHYSICALDRIVE10, and a later match replaces an earlier one.
                foreach (DiskInfo d in ALBEVAN.DISK.DiskList)
                {
                    if (d.DeviceID.IndexOf("PHYSICALDRIVE1") >= 0)
                    {
                        id = d.PNPDeviceID;
                    }
                }
                SmartData smartData = new SmartData(id);
                ret = smartData.Temperature;
            }
            catch
            {
            }
            return ret;
        }
    }
}
