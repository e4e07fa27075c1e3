/*
 * Tests ALBEVAN's embedded controller, temperature, voltage, COM supply, cash drawer, buzzer and
 * port calls. TestFolder.UseBoard is given a BIOS version, a product, and lines of preset values.
 * Each line names a kind (ec, bank, msr or port) and its address parts and ends with the value.
 * Products X8F and X7C take different paths, and values written through one call are checked
 * through another call or a raw port read.
 */
using System;
using ALBEVAN;
using Xunit;

namespace HardwareMonitor.Tests
{
    public class EmbeddedControllerTests
    {
        [Fact]
        public void VersionAndPowerOnFigures()
        {
            // The expected figures match the preset bytes: 300 is 0x01 and 0x2C at 0xA0 and 0xA1
            // taken as high and low byte (256 + 44), 258 is 0x01 and 0x02 at 0xA7 and 0xA8, and 7
            // and 3 are the single bytes at 0xA3 and 0xAF.
            TestFolder.UseBoard("X8F1T001", "X8F",
                "ec 0x6C 0 0x45\nec 0x6C 1 0x43\nec 0x6C 3 0x37\n" +
                "ec 0x6C 0xA0 1\nec 0x6C 0xA1 0x2C\nec 0x6C 0xA3 7\nec 0x6C 0xA7 1\nec 0x6C 0xA8 2\nec 0x6C 0xAF 3\n");
            Assert.Equal("EC7", EC.Version);
            Assert.Equal(300, EC.PowerOnCount);
            Assert.Equal(7, EC.NormalShutdown);
            Assert.Equal(258, EC.PowerOnDays);
            Assert.Equal(3, EC.PowerButtonTiming);

            // On a D18 board the version comes out as "D", with nothing taken from the 0x6C entry.
            TestFolder.UseBoard("D18A0001", "D18", "ec 0x66 0 0x44\nec 0x6C 0 0x58\n");
            Assert.Equal("D", EC.Version);
        }

        [Fact]
        public void WatchdogOnOffAndTimer()
        {
            // The empty script means the watchdog values checked are only those written by these
            // calls.
            TestFolder.UseBoard("X8F1T001", "X8F", "");
            EC.WatchDogEnable();
            EC.WatchDogTimer = 30;
            Assert.Equal(1, EC.WatchDogTriger);
            Assert.Equal(30, EC.WatchDogTimer);
            EC.WatchDogDisable();
            Assert.Equal(0, EC.WatchDogTriger);
        }

        [Fact]
        public void ComVoltageTextsAndSettingOnX8F()
        {
            // The enumPort and int overloads both take the port. Port 7 gives -1 and "Error", and
            // port 4's reading also has no voltage text.
            TestFolder.UseBoard("X8F1T001", "X8F", "ec 0x6C 0xB0 1\nec 0x6C 0xB2 2\nec 0x6C 0xB4 7\n");
            Assert.Equal("5V", EC.COMVoltageString(enumPort.COM1));
            Assert.Equal("0V", EC.COMVoltageString(3));
            Assert.Equal("Error", EC.COMVoltageString(4));
            Assert.Equal(-1, EC.COMVoltage(7));
            Assert.Equal("Error", EC.COMVoltageString(7));

            // Setting COM3 to 2 reads back as 12V, and a later set to 3 leaves the reading at 2.
            EC.COMSetVoltage(3, 2);
            Assert.Equal("12V", EC.COMVoltageString(enumPort.COM3));
            EC.COMSetVoltage(3, 3);
            Assert.Equal(2, EC.COMVoltage(3));
        }

        [Fact]
        public void ComSetVoltageLeavesOtherProductsAlone()
        {
            // With product X7C the set call changes nothing, and COM1 still reads 0.
            TestFolder.UseBoard("X8F1T001", "X7C", "");
            EC.COMSetVoltage(1, 2);
            Assert.Equal(0, EC.COMVoltage(1));
        }

        [Fact]
        public void FanSpeedFromTwoBytesOnX8F()
        {
            // 0x0B and 0xB8 at registers 0x32 and 0x33, taken as high and low byte, make 0x0BB8 =
            // 3000.
            TestFolder.UseBoard("X8F1T001", "X8F", "bank 0xA15 0x80 0x32 0x0B\nbank 0xA15 0x80 0x33 0xB8\n");
            Assert.Equal(3000, FAN.Speed);
        }
    }

    public class TemperatureAndVoltageTests
    {
        [Fact]
        public void CpuAndSysOnX8FComeFromTheEcBanks()
        {
            // Register 12 holds 38 in bank 0x83 and 99 in bank 0x80; SYS expects 38, so the bank
            // chosen decides which value is read.
            TestFolder.UseBoard("X8F1T001", "X8F", "bank 0xA25 0x80 0x6B 45\nbank 0xA25 0x83 12 38\nbank 0xA25 0x80 12 99\n");
            Assert.Equal(45, Temperature.CPU());
            Assert.Equal(38, Temperature.SYS());
        }

        [Fact]
        public void CpuCoreFromTheMsrsWith100WhenTheCeilingIsUnreadableAnd0WithoutTheReading()
        {
            // The expected values fit ceiling minus reading, each taken from the second-lowest
            // byte of its MSR: 0x55 (85) − 0x23 (35) = 50. Without 0x1A2 it is 100 − 35 = 65, with
            // 0x1A2 at 0 it is 0 − 35 = −35, and without 0x19C it is 0. Temperature.CPU gives the
            // same 50 on a board with no product.
            TestFolder.UseBoard("ABC1", "", "msr 0x1A2 0x00550000\nmsr 0x19C 0x88230000\n");
            Assert.Equal(50, Temperature.CPUCore());
            Assert.Equal(50, Temperature.CPU());
            TestFolder.UseBoard("ABC1", "", "msr 0x19C 0x88230000\n");
            Assert.Equal(65, Temperature.CPUCore());
            TestFolder.UseBoard("ABC1", "", "msr 0x1A2 0x00550000\n");
            Assert.Equal(0, Temperature.CPUCore());
            TestFolder.UseBoard("ABC1", "", "msr 0x1A2 0\nmsr 0x19C 0x88230000\n");
            Assert.Equal(-35, Temperature.CPUCore());
        }

        [Fact]
        public void SysOnX7CReadsBank3AndReturnsToBank0()
        {
            // After the SYS read, register 0x4E, selected through 0x295 and read at 0x296, holds
            // 0, which the test name takes as the return to bank 0.
            TestFolder.UseBoard("X7C0T001", "X7C", "bank 0x295 3 0x0C 41\nbank 0x295 0 0x0C 99\n");
            Assert.Equal(41, Temperature.SYS());
            XPORTIO.GPIO.Write(0x295, 0x4E);
            Assert.Equal(0, XPORTIO.GPIO.Read(0x296));
        }

        [Fact]
        public void VoltagesOnX8FWithTheirScales()
        {
            // The expected voltages fit reading × 0.008 V × a scale: 150 → 1.2 and 169 → 1.352 at
            // scale 1, 206 → 3.296 and 190 → 3.04 at 2, 195 → 4.992 at 3.2, and 227 → 11.986 at
            // 6.6. V138 reads 0 on X8F.
            TestFolder.UseBoard("X8F1T001", "X8F",
                "bank 0xA15 0x80 0 150\nbank 0xA15 0x80 1 227\nbank 0xA15 0x80 3 206\n" +
                "bank 0xA15 0x80 4 169\nbank 0xA15 0x80 5 195\nbank 0xA15 0x80 8 190\n");
            Assert.Equal(1.2, Voltage.VCore(), 3);
            Assert.Equal(11.986, Voltage.V12(), 3);
            Assert.Equal(3.296, Voltage.V33(), 3);
            Assert.Equal(1.352, Voltage.DIMM(), 3);
            Assert.Equal(4.992, Voltage.V5(), 3);
            Assert.Equal(3.04, Voltage.BAT(), 3);
            Assert.Equal(3.04, Voltage.V33BAT(), 3);
            Assert.Equal(0, Voltage.V138());
        }

        [Fact]
        public void VoltagesOnX7CFromTheMonitorBank0()
        {
            // 170 × 0.008 = 1.36 for V138. The value 1 at bank 1 register 5 does not disturb V5,
            // which still comes from bank 0, and DIMM reads 0 on X7C.
            TestFolder.UseBoard("X7C0T001", "X7C", "bank 0x295 0 0 150\nbank 0x295 0 4 170\nbank 0x295 0 5 195\nbank 0x295 1 5 1\n");
            Assert.Equal(1.2, Voltage.VCore(), 3);
            Assert.Equal(1.36, Voltage.V138(), 3);
            Assert.Equal(4.992, Voltage.V5(), 3);
            Assert.Equal(0, Voltage.DIMM());
        }
    }

    public class ComPortVoltageTests
    {
        [Fact]
        public void EcPathSetsAndReadsBackAndRefusesAbove2()
        {
            // Set returns the value it wrote and Get reads it back, while a value of 3 is refused
            // with -1. Port 7 is out of range for Get.
            TestFolder.UseBoard("X8F1T001", "X8F", "ec 0x6C 0xB6 1\n");
            Assert.Equal(2, Voltage.COM_Voltage_Set(2, 2));
            Assert.Equal(2, Voltage.COM_Voltage_Get(2));
            Assert.Equal(-1, Voltage.COM_Voltage_Set(6, 3));
            Assert.Equal(1, Voltage.COM.Read(6));
            Assert.Equal(0, Voltage.COM.Write(6, Voltage.COM.COMV._RI));
            Assert.Equal(-1, Voltage.COM_Voltage_Get(7));
        }

        [Fact]
        public void SuperIoPathOnX7CKeepsTheOtherPortsBits()
        {
            // Setting COM3 to 2 sets bit 4 of 0xF5 (0xA6 → 0xB6) and clears bit 6 of 0xF9 (0xFF →
            // 0xBF). Writing 1 for port 5 clears bit 0 of 0xF5, which is already 0, and
            // X7C_COM1_Voltage with _RI sets it (→ 0xB7). Each change keeps the other ports' bits.
            TestFolder.UseBoard("X7C0T001", "X7C", "bank 0x2E 0 0xF5 0xA6\nbank 0x2E 0 0xF9 0xFF\n");
            Assert.Equal(1, Voltage.COM_Voltage_Get(1));
            Assert.Equal(2, Voltage.COM_Voltage_Set(3, 2));
            Assert.Equal(0xB6, SuperIo(0xF5));
            Assert.Equal(0xBF, SuperIo(0xF9));
            Assert.Equal(1, Voltage.COM.Write(5, 1));
            Assert.Equal(0xB6 & 0xFE, SuperIo(0xF5));
            Assert.Equal(0xBF, SuperIo(0xF9));
            Assert.Equal(2, Voltage.COM_Voltage_Get(3));
            Assert.Equal(1, Voltage.COM.Read(5));
            Assert.Equal(0, Voltage.X7C_COM1_Voltage(Voltage.COMV._RI));
            Assert.Equal(0xB7, SuperIo(0xF5));
        }

        /// <summary>
        /// Selects the register through index port 0x2E, then reads its value from 0x2F.
        /// </summary>
        private static int SuperIo(int register)
        {
            XPORTIO.GPIO.Write(0x2E, register);
            return XPORTIO.GPIO.Read(0x2F);
        }
    }

    public class PortTests
    {
        [Fact]
        public void CashDrawerOpensAndReadsItsStatusBits()
        {
            // With 0x80 preset at 0x48C, only drawer 2 reads as set. Each open then leaves just
            // its own bit, 4 or 8, without the 0x80. The last three checks match the preset ec
            // bytes: 1 at 0xBD, and 20 at 0xB8 for the pulse length.
            TestFolder.UseBoard("X8F1T001", "X8F", "port 0x48C 0x80\nec 0x6C 0xBD 1\nec 0x6C 0xB9 2\nec 0x6C 0xB8 20\n");
            Assert.False(CashDrawer.DrawerStatus(1));
            Assert.True(CashDrawer.DrawerStatus(2));
            Assert.False(CashDrawer.DrawerStatus(3));
            CashDrawer.OpenDrawer(1);
            Assert.Equal(4, INPOUT32.GPIO.Read(0x48C));
            CashDrawer.OpenDrawer(2);
            Assert.Equal(8, INPOUT32.GPIO.Read(0x48C));
            Assert.True(CashDrawer.StatusInvert());
            Assert.False(CashDrawer.SupportStatus2());
            Assert.Equal(20, CashDrawer.PulseLength());
        }

        [Fact]
        public void BeepLeavesTheOtherBitsOfPort61()
        {
            // 0xF2 becomes 0xF0, so only the low two bits of port 61 are cleared. 182 (0xB6) is
            // written to 0x43, and 0x42 ends with 0x04, the high byte of 0x4A9.
            TestFolder.UseBoard("X8F1T001", "X8F", "port 0x61 0xF2\n");
            Buzzer.Beep(0x4A9, 10);
            Assert.Equal(0xF0, INPOUT32.GPIO.Read(0x61));
            Assert.Equal(182, INPOUT32.GPIO.Read(0x43));
            Assert.Equal(0x04, INPOUT32.GPIO.Read(0x42));
        }

        [Fact]
        public void HexTextOverloadsAndBadHex()
        {
            // The text overloads take hexadecimal, so "80" is port 0x80, and text that is not hex
            // throws FormatException on either class.
            TestFolder.UseBoard("X8F1T001", "X8F", "");
            XPORTIO.GPIO.Write("80", "5A");
            Assert.Equal(0x5A, XPORTIO.GPIO.Read("80"));
            INPOUT32.GPIO.Write("378", "A5");
            Assert.Equal(0xA5, INPOUT32.GPIO.Read("378"));
            Assert.Throws<FormatException>(() => XPORTIO.GPIO.Read("XYZ"));
            Assert.Throws<FormatException>(() => INPOUT32.GPIO.Write("378", "G1"));
        }
    }
}
