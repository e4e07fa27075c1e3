/*
 * Talks to an embedded controller and a Super I/O chip through raw port I/O, using the XportIO.dll
 * wrapper in XPORTIO.GPIO; INPOUT32.GPIO offers the same Write/Read shape over inpout32.dll, but
 * EC does not use it. EC.Read and EC.Write pick a port pair from the first three characters of the
 * BIOS version, write the register offset to one port, pause, then read or write the data byte on
 * the other. Every EC property is a thin call to these with a fixed offset, and multi-byte values
 * are built from consecutive single-byte reads, high byte first. Failures are swallowed at each
 * layer and show up as 0 rather than as exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace ALBEVAN
{
    public class EC
    {
        /// <summary>
        /// Returns whatever OnXportIO reports, or false if the DLL call throws.
        /// </summary>
        public static bool InitEC()
        {
            return XPORTIO.GPIO.InitGPIO();
        }
        public static bool StopEC()
        {
            return XPORTIO.GPIO.StopGPIO();
        }
        public static int Read(int Offset)
        {
            int rtn = 0;
            // The BIOS version needs at least three characters. A shorter one throws
            // ArgumentOutOfRangeException, because this line is outside the try.
            string BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
            // The "D18" and "X7G" prefixes use ports 0x66 and 0x62; every other prefix uses 0x6C
            // and 0x68.
            switch (BIOS)
            {
                case "D18":
                case "X7G":
                    try
                    {
                        XPORTIO.GPIO.Write(0x66, Offset);
                        // The 100 ms pause means each Read takes at least that long, so reading
                        // all eight Version bytes costs about 0.8 s.
                        System.Threading.Thread.Sleep(100);
                        rtn = XPORTIO.GPIO.Read(0x62);
                    }
                    catch { }
                    break;
                default:
                    try
                    {
                        XPORTIO.GPIO.Write(0x6C, Offset);
                        System.Threading.Thread.Sleep(100);
                        rtn = XPORTIO.GPIO.Read(0x68);
                    }
                    catch { }
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// Follows the same sequence as the "D18"/"X7G" branch of Read, but never looks up the BIOS
        /// version.
        /// </summary>
        public static int Read66(int Offset)
        {
            int rtn = 0;
            try
            {
                XPORTIO.GPIO.Write(0x66, Offset);
                System.Threading.Thread.Sleep(100);
                rtn = XPORTIO.GPIO.Read(0x62);
            }
            catch { }
            return rtn;
        }
        /// <summary>
        /// IndexPort is the index register and IndexPort + 1 the data register. The method writes
        /// 0x4E to the index, the bank to data, then the offset to the index, and reads the byte
        /// back from data, pausing 50 ms between steps. It returns 0 if any step throws.
        /// </summary>
        public static int ReadIO(int IndexPort, int Bank, int Offset)
        {
            int rtn = 0;
            try
            {
                XPORTIO.GPIO.Write(IndexPort, 0x4E);
                System.Threading.Thread.Sleep(50);
                XPORTIO.GPIO.Write(IndexPort + 1, Bank);
                System.Threading.Thread.Sleep(50);
                XPORTIO.GPIO.Write(IndexPort, Offset);
                System.Threading.Thread.Sleep(50);
                rtn = XPORTIO.GPIO.Read(IndexPort + 1);
            }
            catch { }
            return rtn;
        }
        /// <summary>
        /// Builds a word from two reads, high byte first: offset bytes 0x01 and 0x2C give 1 * 256 +
        /// 44 = 300. It costs two full Read calls, at least 200 ms.
        /// </summary>
        public static int ReadWord(int Offset)
        {
            return Read(Offset) * 256 + Read(Offset + 1);
        }
        /// <summary>
        /// Writes Offset to IndexPort, then Data to IndexPort + 1 after 100 ms. Unlike ReadIO, it
        /// selects no bank first.
        /// </summary>
        public static void WriteIO(int IndexPort, int Offset, int Data)
        {
            try
            {
                XPORTIO.GPIO.Write(IndexPort, Offset);
                System.Threading.Thread.Sleep(100);
                XPORTIO.GPIO.Write(IndexPort + 1, Data);
            }
            catch { }
        }
        public static void Write(int Offset, int Data)
        {
            // Uses the same BIOS prefix test and port pairs as Read, with a shorter 50 ms pause
            // before the data byte.
            string BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
            switch (BIOS)
            {
                case "D18":
                case "X7G":
                    try
                    {
                        XPORTIO.GPIO.Write(0x66, Offset);
                        System.Threading.Thread.Sleep(50);
                        XPORTIO.GPIO.Write(0x62, Data);
                    }
                    catch { }
                    break;
                default:
                    try
                    {
                        XPORTIO.GPIO.Write(0x6C, Offset);
                        System.Threading.Thread.Sleep(50);
                        XPORTIO.GPIO.Write(0x68, Data);
                    }
                    catch { }
                    break;
            }
        }
        public static string Version
        {
            get
            {
                string rtn = "";
                // Reads offsets 0 to 7 and treats each nonzero byte as a character. Zero bytes are
                // skipped anywhere, not just at the end, so the string can be shorter than eight.
                for (int i = 0; i < 8; i++)
                {
                    int v = Read(i);
                    if (v != 0)
                        rtn += Convert.ToChar(v).ToString();
                }
                return rtn;
            }
        }
        public static int PowerOnCount
        {
            get { return ReadWord(0xA0); }
        }
        public static int NormalShutdown
        {
            get { return ReadWord(0xA2); }
        }
        public static int AbnormalShutdown
        {
            get { return ReadWord(0xA4); }
        }
        public static int PowerOnYears
        {
            get { return Read(0xA6); }
        }
        public static int PowerOnDays
        {
            // PowerOnDays is a word spanning 0xA7 and 0xA8, which is why PowerOnHours follows at
            // 0xA9.
            get { return ReadWord(0xA7); }
        }
        public static int PowerOnHours
        {
            get { return Read(0xA9); }
        }
        public static int PowerOnMins
        {
            get { return Read(0xAA); }
        }
        public static int PowerOnSecs
        {
            get { return Read(0xAB); }
        }
        public static int PowerPlanAfterPowerFail
        {
            get { return Read(0xAC); }
        }
        public static int WakeOnLAN
        {
            get { return Read(0xAD); }
        }
        public static int WakeOnRing
        {
            get { return Read(0xAE); }
        }
        public static int PowerButtonTiming
        {
            get { return Read(0xAF); }
        }
        public static int COMVoltage(enumPort PortName)
        {
            return EC.COMVoltage((int)PortName);
        }
        /// <summary>
        /// Ports 1 and 2 map to 0xB0 and 0xB1, then port 3 jumps to 0xB3 and ports 4 to 6 follow
        /// on, so 0xB2 is never read. Any other number returns -1 without touching the hardware.
        /// </summary>
        public static int COMVoltage(int PortNumber)
        {
            switch (PortNumber)
            {
                case 0x01:
                    return Read(0xB0);
                case 0x02:
                    return Read(0xB1);
                case 0x03:
                    return Read(0xB3);
                case 0x04:
                    return Read(0xB4);
                case 0x05:
                    return Read(0xB5);
                case 0x06:
                    return Read(0xB6);
                default:
                    return -1 ;
            }
        }
        public static string COMVoltageString(enumPort PortName)
        {
            return COMVoltageString((int)PortName);
        }
        public static string COMVoltageString(int PortNumber)
        {
            // Only 0, 1 and 2 have names. Any other byte, including the -1 for an unknown port,
            // gives "Error".
            switch (COMVoltage(PortNumber))
            {
                case 0x00:
                    return "0V";
                case 0x01:
                    return "5V";
                case 0x02:
                    return "12V";
    
            }
            return "Error";
        }
        public static void COMSetVoltage(int PortNumber, int Voltage)
        {
            // Only values above 2 are rejected here; the board check below decides whether
            // anything is written.
            if (Voltage > 2)
                return;
            // "D18", "X7C" and "X7CE" boards, and any product not listed, leave the switch without
            // a write. Only "X7E" and "X8F" change the setting.
            switch (DMI.BASEBOARD.Product)
            {
                case "D18":
                case "X7C":
                case "X7CE":
                    break;
                case "X7E":
                case "X8F":
                    switch (PortNumber)
                    {
                        case 1:
                            // Each port is first set to 0, the value COMVoltageString names 0V,
                            // and then after 100 ms to the requested value. Port numbers outside 1
                            // to 6 write nothing.
                            EC.Write(0xB0, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB0, Voltage);
                            break;
                        case 2:
                            EC.Write(0xB1, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB1, Voltage);
                            break;
                        case 3:
                            EC.Write(0xB3, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB3, Voltage);
                            break;
                        case 4:
                            EC.Write(0xB4, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB4, Voltage);
                            break;
                        case 5:
                            EC.Write(0xB5, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB5, Voltage);
                            break;
                        case 6:
                            EC.Write(0xB6, 0);
                            System.Threading.Thread.Sleep(100);
                            EC.Write(0xB6, Voltage);
                            break;
                    }
                    break;
            }
        }
        public static int VGAVoltage
        {
            get { return Read(0xB7); }
        }
        public static int CashDrawerTimer
        {
            get { return Read(0xB8); }
        }
        public static int WiFiEnable
        {
            get { return Read(0xC2); }
        }
        public static int BluetoothEnable
        {
            get { return Read(0xC2); }
        }
        public static int WatchDogTriger
        {
            get { return Read(0xC0); }
        }
        public static int WatchDogTimer
        {
            get { return Read(0xC1); }
            // The setter writes the new value straight to the EC register, with no range check.
            set { Write(0xC1, value); }
        }
        public static void WatchDogEnable()
        {
            Write(0xC0, 1);
        }
        public static void WatchDogDisable()
        {
            Write(0xC0, 0);
        }
        public static void SaveToFlash()
        {
            // The value read is discarded; only the port writes and the read done inside Read take
            // place.
            Read(0xFE);
        }
        /// <summary>
        /// Copied from XPORTIO.GPIO.ServiceName when EC's static fields are initialized, naming the
        /// DLL that EC actually goes through.
        /// </summary>
        public static string ServiceName = XPORTIO.GPIO.ServiceName;
    }
    public class FAN
    {
        public static int Speed
        {
            get
            {
                switch (DMI.BASEBOARD.Product)
                {
                    case "X8F":
                        int rpm1, rpm2;

                        // Reads two bytes from bank 0x80 through index port 0xA15 and joins them
                        // high byte first: 0x0A and 0x28 give 10 * 256 + 40 = 2600. Every other
                        // board reports 0.
                        rpm1 = EC.ReadIO(0xA15, 0x80, 0x32);
                        rpm2 = EC.ReadIO(0xA15, 0x80, 0x33);

                        return (rpm1 * 256 + rpm2);
                    default:
                        return 0;
                }
            }
        }
    }
}

namespace INPOUT32
{
    public class GPIO
    {
        #region dll calling declaration
        [DllImport("inpout32.dll")]
        static extern private uint IsInpOutDriverOpen();
        [DllImport("inpout32.dll")]
        static extern private void Out32(short PortAddress, short Data);
        [DllImport("inpout32.dll")]
        static extern private byte Inp32(short PortAddress);
        #endregion
        public static bool ReadMSR(short Index, out ulong Data)
        {
            Data = 0;
            return true;
        }
        public static bool InitGPIO()
        {
            uint myIsInpOutDriverOpen = 0;
            try
            {
                // A missing DLL or entry point throws here and is caught, leaving the value 0, so
                // InitGPIO returns false. Only a driver status of exactly 1 counts as open.
                myIsInpOutDriverOpen = IsInpOutDriverOpen();
            }
            catch { }
            if (myIsInpOutDriverOpen == 1)
                return true;
            else return false;
        }
        public static bool StopGPIO()
        {
            return true;
        }
        public static void Write(int PortAddress, int Data)
        {
            try
            {
                // Both values are cast to short, so bits above 16 are lost.
                Out32((short)PortAddress, (short)Data);
            }
            catch { }
        }
        public static void Write(string HexPortAddress, string HexData)
        {
            // Parsing happens outside the try. "378" parses to 0x378, text that is not hex throws
            // FormatException, and hex above 7FFF throws OverflowException.
            short shortPortAddress = short.Parse(HexPortAddress, System.Globalization.NumberStyles.HexNumber);
            short shortData = short.Parse(HexData, System.Globalization.NumberStyles.HexNumber);
            try
            {
                Out32(shortPortAddress, shortData);
            }
            catch { }
        }
        public static int Read(int PortAddress)
        {
            int rtn = 0;
            try
            {
                // Inp32 returns a byte, so the result is 0 to 255, and 0 also stands for a failed
                // call.
                rtn = System.Convert.ToInt32(Inp32((short)PortAddress));
            }
            catch { }
            return rtn;
        }
        public static int Read(string HexPortAddress)
        {
            int rtn = 0;
            short shortPortAddress = short.Parse(HexPortAddress, System.Globalization.NumberStyles.HexNumber);
            try
            {
                rtn = System.Convert.ToInt32(Inp32(shortPortAddress));
            }
            catch { }
            return rtn;
        }
        public static string ServiceName = "InpOut32.dll"; 
    }
}

namespace XPORTIO
{
    /// <summary>
    /// Port and MSR access through XportIO.dll; all of EC's reads and writes come through here.
    /// </summary>
    public class GPIO
    {
        #region dll calling declaration
        [DllImport("XportIO.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern private bool OnXportIO();
        [DllImport("XportIO.dll")]
        static extern private bool OffXportIO();
        [DllImport("XportIO.dll")]
        static extern private void write_io_byte(short PortAddress, byte Data);
        [DllImport("XportIO.dll")]
        static extern private bool read_io_byte(short PortAddress, out byte Data);
        [DllImport("XportIO.dll")]
        static extern private bool write_cpu_msr(short Index, out long Data);
        [DllImport("XportIO.dll")]
        static extern private bool read_cpu_msr(short Index, out ulong Data);
        #endregion
        public static bool ReadMSR(short Index, out ulong Data)
        {
            bool rtn = false;
            Data = 0;
            try
            {
              // Returns false with Data 0 if the DLL call throws; otherwise it returns what
              // read_cpu_msr reports.
              rtn=  read_cpu_msr(Index, out  Data);
            }
            catch { }
            return rtn;
        }
        public static bool InitGPIO()
        {
            bool rtn = false;
            try
            {
               rtn= OnXportIO();
            }
            catch { }
            return rtn;
        }
        public static bool StopGPIO()
        {
            bool rtn = false;
            try
            {
                rtn = OffXportIO();
            }
            catch { }
            return rtn;
        }
        /// <summary>
        /// After writing 0x4E to port 0x295, this reads the byte at 0x296, keeps its upper four
        /// bits and puts bank in the lower ones. With 0x35 read and bank 2: 0x35 &amp; 0xF0 = 0x30,
        /// then 0x30 | 2 = 0x32. bank is not masked, so values over 0x0F also change the upper
        /// bits.
        /// </summary>
        public static void SelectBank(int bank)
        {
            int v = 0;
            try
            {
                Write(0x295, 0x4E);
                System.Threading.Thread.Sleep(100);
                v = Read(0x296);
                v &= 0xF0;
                v |= bank;
                System.Threading.Thread.Sleep(100);
                Write(0x296, v);
            }
            catch { }
        }
        public static void Write(int PortAddress, int Data)
        {
            try
            {
                // Data is cast to byte, so only the low 8 bits reach the port: 0x1FF writes 0xFF.
                write_io_byte((short)PortAddress, (byte)Data);
            }
            catch { }
        }
        public static void Write(string HexPortAddress, string HexData)
        {
            short shortPortAddress = short.Parse(HexPortAddress, System.Globalization.NumberStyles.HexNumber);
            short shortData = short.Parse(HexData, System.Globalization.NumberStyles.HexNumber);
            try
            {
                // HexData is parsed as a short and then cut to a byte, so "1FF" writes 0xFF. Bad
                // hex throws from the parse above, outside the try.
                write_io_byte(shortPortAddress, (byte)shortData);
            }
            catch { }
        }
        public static int Read(int PortAddress)
        {
            byte v = 0x00;
            try
            {
                // The bool from read_io_byte is ignored. v stays 0 when the call throws, so a
                // failed read and a real 0 look the same.
                read_io_byte((short)PortAddress, out  v);
            }
            catch { }

            return Convert.ToInt32(v);
        }
        public static int Read(string HexPortAddress)
        {
            byte v = 0x00;
            short shortPortAddress = short.Parse(HexPortAddress, System.Globalization.NumberStyles.HexNumber);
            try
            {
                read_io_byte(shortPortAddress, out  v);
            }
            catch { }
            return Convert.ToInt32(v);
        }
        public static string ServiceName = "XportIO.dll";
    }
}
