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
    }
}
