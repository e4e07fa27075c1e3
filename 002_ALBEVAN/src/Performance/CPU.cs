/*
 * Samples total processor usage over all processors, blocking about half a second.
 */
namespace Performance
{

    public class CPU
    {
        public static float ProcessorTime()
        {
            return Counter.Read("Processor", "% Processor Time", "_Total");
        }
    }
}
