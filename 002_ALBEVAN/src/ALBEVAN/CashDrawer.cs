/*
 * Drives two cash drawers through port 0x48C and reads drawer settings from the EC. OpenDrawer and
 * DrawerStatus route drawer number 1 or 2 to the matching helper, and any other number opens
 * nothing or reports false.
 */
using INPOUT32;
using System.Management;


namespace ALBEVAN
{
    public class CashDrawer
    {
        public CashDrawer()
        {

        }

        public static void OpenDrawer(int Number)
        {
            switch (Number)
            {
                case 1:
                    OpenDrawer1();
                    break;

                case 2:
                    OpenDrawer2();
                    break;

                default:
                    break;
            }
        }

        public static void OpenDrawer1()
        {
            // Writes 4 for drawer 1 and 8 for drawer 2, so each written value has a single bit
            // set.
            GPIO.Write(0x48C, 4);
        }

        public static void OpenDrawer2()
        {
            GPIO.Write(0x48C, 8);
        }

        public static bool DrawerStatus(int Number)
        {
            switch (Number)
            {
                case 1:
                    return DrawerStatus1();

                case 2:
                    return DrawerStatus2();

                default:
                    return false;
            }
        }

        public static bool DrawerStatus1()
        {
            int Saved = GPIO.Read(0x48C);
            // Drawer 1 is bit 0x40 and drawer 2 bit 0x80 of the same port byte; true means that
            // bit reads set.
            if ((Saved & 0x40) != 0x40)
            {
                return false;
            }
            return true;
        }

        public static bool DrawerStatus2()
        {
            int Saved = GPIO.Read(0x48C);
            if ((Saved & 0x80) != 0x80)
            {
                return false;
            }
            return true;
        }

        public static bool StatusInvert()
        {
            // Only an EC value of exactly 1 yields true; 0, 2 or 255 all give false.
            int Saved = EC.Read(0xBD);
            if (Saved != 1)
            {
                return false;
            }
            return true;
        }

        public static bool SupportStatus2()
        {
            int Saved = EC.Read(0xB9);
            if (Saved != 1)
            {
                return false;
            }
            return true;
        }
        
        public static int PulseLength()
        {
            // Returns the raw EC byte without scaling.
            return EC.Read(0xB8);
        }
    }
}
