/*
 * Reads physical-disk counters over the _Total instance, each through Counter.Read, so each call
 * blocks about half a second and returns 0 on failure. The AVG methods return average seconds per
 * operation; the others return per-second rates.
 */
namespace Performance
{

    public class DISK
    {
        public static float Read()
        {
            return Counter.Read("PhysicalDisk", "Disk Reads/sec", "_Total");
        }
        public static float ReadAVG()
        {
            return Counter.Read("PhysicalDisk", "Avg. Disk sec/Read", "_Total");
        }
        public static float ReadByte()
        {
            return Counter.Read("PhysicalDisk", "Disk Read Bytes/sec", "_Total");
        }
        public static float Write()
        {
            return Counter.Read("PhysicalDisk", "Disk Writes/sec", "_Total");
        }
        public static float WriteAVG()
        {
            return Counter.Read("PhysicalDisk", "Avg. Disk sec/Write", "_Total");
        }
        public static float Transfers()
        {
            return Counter.Read("PhysicalDisk", "Disk Transfers/sec", "_Total");
        }

    }
}
