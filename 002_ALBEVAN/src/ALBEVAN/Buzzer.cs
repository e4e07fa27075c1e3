/*
 * Plays a tone by port writes: Beep sends freq to port 0x42 low byte first, then holds bits 0 and
 * 1 of port 0x61 set for ms milliseconds before clearing them.
 */
using INPOUT32;
using System.Threading;
using System.Management;


namespace ALBEVAN
{
    public class Buzzer
    {
        public Buzzer()
        {

        }

        public static void Beep(int freq, int ms)
        {
            int Saved = 0;

            GPIO.Write(0x43, 182);

            GPIO.Write(0x42, (freq & 0xFF));
            GPIO.Write(0x42, (freq >> 8));

            System.Threading.Thread.Sleep(10);

            Saved = GPIO.Read(0x61);
            GPIO.Write(0x61, (Saved | 0x03));
            System.Threading.Thread.Sleep(ms);
            // Port 0x61 is read again here, so clearing bits 0 and 1 keeps the other bits as they
            // are now.
            Saved = GPIO.Read(0x61);

            GPIO.Write(0x61, (Saved & 0xFC));
        }
    }
}
