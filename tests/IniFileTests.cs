/*
 * Tests ALBEVAN.IniFile on a file in a fresh folder. Rewriting a key keeps the last value, and
 * section and key names match whatever their case. A missing key reads as empty text, or as -1
 * through IniReadInt16, and non-numeric text throws FormatException there. Deleting one section
 * leaves the others intact.
 */
using System;
using System.IO;
using Xunit;

namespace HardwareMonitor.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void WriteReadDeleteSectionOnAFile()
        {
            string path = Path.Combine(TestFolder.Make(), "t.ini");
            ALBEVAN.IniFile ini = new ALBEVAN.IniFile(path);
            ini.IniWriteValue("B10", "UNIT", "F");
            ini.IniWriteValue("B10", "INTERVAL", "5");
            ini.IniWriteValue("B90", "ITEM", "CPU,SYS");
            ini.IniWriteValue("B10", "UNIT", "C");

            Assert.Equal("C", ini.IniReadString("B10", "UNIT"));
            Assert.Equal("CPU,SYS", ini.IniReadString("b90", "item"));
            Assert.Equal("", ini.IniReadString("B10", "ITEM"));
            Assert.Equal(5, ini.IniReadInt16("B10", "INTERVAL"));
            Assert.Equal(-1, ini.IniReadInt16("B10", "LOGTIME"));
            Assert.Throws<FormatException>(() => ini.IniReadInt16("B10", "UNIT"));

            ini.IniWriteValue("B10", "LONG", new string('x', 300));
            // 300 characters go in, but only 254 come back.
            Assert.Equal(254, ini.IniReadString("B10", "LONG").Length);

            ini.IniDeleteSection("B10");
            Assert.Equal("", ini.IniReadString("B10", "UNIT"));
            Assert.Equal("CPU,SYS", ini.IniReadString("B90", "ITEM"));
        }
    }
}
