// Stand-in for WMI, part of the Windows host that Mono lacks. It answers from a plain-text
// repository of instances named by the environment variable WMI_REPOSITORY, read at each query:
//
//   [Win32_BIOS]                           starts one instance of that class
//   SMBIOSBIOSVersion = X8F01              a value, kept as text
//   ChassisTypes : uint16[] = 3, 23        a value of the type the callers cast to:
//                                          boolean, uint8[], uint16[] or string[] (comma lists)
//   # comment
//
// A property an instance does not list reads as null. Without the variable there are no
// instances.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    internal static class Repository
    {
        public static List<ManagementObject> Instances(string className)
        {
            List<ManagementObject> found = new List<ManagementObject>();
            string path = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
            if (string.IsNullOrEmpty(path))
            {
                return found;
            }
            ManagementObject current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    current = string.Equals(name, className, StringComparison.OrdinalIgnoreCase) ? new ManagementObject() : null;
                    if (current != null)
                    {
                        found.Add(current);
                    }
                    continue;
                }
                int equals = line.IndexOf('=');
                if (current == null || equals < 0)
                {
                    continue;
                }
                string[] key = line.Substring(0, equals).Split(':');
                string text = line.Substring(equals + 1).Trim();
                current.Values[key[0].Trim()] = key.Length > 1 ? Typed(key[1].Trim(), text) : text;
            }
            return found;
        }

        private static object Typed(string type, string text)
        {
            string[] items = text.Length == 0 ? new string[0] : text.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = items[i].Trim();
            }
            switch (type)
            {
                case "boolean":
                    return bool.Parse(text);
                case "uint8[]":
                    return Array.ConvertAll(items, byte.Parse);
                case "uint16[]":
                    return Array.ConvertAll(items, ushort.Parse);
                case "string[]":
                    return items;
            }
            throw new FormatException("Unknown type in WMI repository: " + type);
        }
    }
}
