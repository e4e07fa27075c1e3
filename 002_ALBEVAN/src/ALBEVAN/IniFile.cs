/*
 * Reads and writes values in an INI file through the Win32 private-profile functions, each call
 * passing the path kept from the constructor. Nothing is cached, so every read and write goes
 * straight to the file, and the return values of the native calls are ignored.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace ALBEVAN
{
    public class IniFile
    {
        public string path;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileSection(string section, string val, string filePath);
        public IniFile(string INIPath)

        {
            path = INIPath;
        }
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }
        public string IniReadString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // The 255-character buffer means longer values come back cut short, and a missing key
            // yields the empty default.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
        public Int16 IniReadInt16(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            // A missing key and an empty value both return -1, so a stored -1 looks the same.
            // Non-numeric text throws FormatException, and values outside -32768..32767 throw
            // OverflowException.
            if (temp.ToString() == "")
                return -1;
            return Convert.ToInt16(temp.ToString());
        }
        public void IniDeleteSection(string Section)
        {
            WritePrivateProfileSection(Section, "", path);
        }
    }
}
