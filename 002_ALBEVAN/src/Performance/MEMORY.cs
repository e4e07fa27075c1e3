/*
 * Reads memory and paging counters through Counter.Read. Memory is a single-instance category, so
 * its reads pass an empty instance name, while the paging file uses _Total.
 */
using System;

namespace Performance
{
    public class MEMORY
    {
        public static float AvailableMBytes()
        {
            return Counter.Read("Memory", "Available MBytes", "");
        }
        public static float PagingFile()
        {
            return Counter.Read("Paging File", "% Usage", "_Total");
        }
        public static float PageReads()
        {
            return Counter.Read("Memory", "Page Reads/sec", "");
        }

        public static float PageWrites()
        {
            return Counter.Read("Memory", "Page Writes/sec", "");
        }
    }
}
