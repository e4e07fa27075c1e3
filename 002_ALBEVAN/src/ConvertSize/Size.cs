/*
 * Formats byte counts as short readable text. The public overloads take a ulong, float or numeric
 * string, convert it to float, and pass it with a default or caller-given format to ToBinarySize,
 * which divides by 1024 until the value fits a unit from Byte up to TB; ToHDDString uses
 * ToDecimalSize with steps of 1000 instead. The KToString overloads first multiply by 1024, so
 * their input is counted in kilobytes.
 */
using System;

namespace ConvertSize
{
    class Size
    {
        #region ULong
        public static string ToString(ulong size)
        {
            // Converting to float keeps about seven significant digits, so very large counts are
            // rounded before formatting; the default format prints at most one decimal.
            return ToBinarySize(Convert.ToSingle(size), "#,###.# ");
        }

        public static string ToHDDString(ulong size)
        {
            // Decimal steps: 500,000,000,000 bytes divides three times to 500 and prints "500 GB".
            return ToDecimalSize(Convert.ToSingle(size), "#,###.# ");
        }

        public static string ToString(float size)
        {
            return ToBinarySize(size, "#,###.# ");
        }

        public static string ToString(ulong size, string format)
        {
            return ToBinarySize(Convert.ToSingle(size), format);
        }

        public static string ToString(float size, string format)
        {
            return ToBinarySize(size, format);
        }

        /// <summary>
        /// Convert.ToSingle parses with the current culture and throws FormatException on text that
        /// is not a number.
        /// </summary>
        public static string ToString(string size)
        {
            return ToBinarySize(Convert.ToSingle(size), "#,###.# ");
        }

        public static string ToString(string size, string format)
        {
            return ToBinarySize(Convert.ToSingle(size), format);
        }


        public static string KToString(ulong size)
        {
            // A kilobyte count of 2048 becomes 2,097,152 bytes and prints "2 MB".
            return ToBinarySize(Convert.ToSingle(size) * 1024, "#,###.# ");
        }

        public static string KToString(float size)
        {
            return ToBinarySize(size * 1024, "#,###.# ");
        }

        public static string KToString(ulong size, string format)
        {
            return ToBinarySize(Convert.ToSingle(size) * 1024, format);
        }

        public static string KToString(float size, string format)
        {
            return ToBinarySize(size * 1024, format);
        }

        public static string KToString(string size)
        {
            return ToBinarySize(Convert.ToSingle(size) * 1024, "#,###.# ");
        }

        public static string KToString(string size, string format)
        {
            return ToBinarySize(Convert.ToSingle(size) * 1024, format);
        }


        /// <summary>
        /// Computes Byte
        /// </summary>
        /// <param name="size">File Size</param>
        /// <param name="format">format</param>
        static string ToBinarySize(float size, string format)
        {
            // Zero returns a bare "0" with no unit; any other value below 1024, negatives
            // included, keeps the Byte suffix, e.g. 5 gives "5 Byte".
            if (size < 1024)//Byte
            {
                if (size != 0)
                {
                    return size.ToString(format + "Byte");
                }
                return size.ToString("0");
            }

            // Each step divides once more, so 1536 becomes 1.5 and prints "1.5 KB".
            size = size / 1024;
            if (size < 1024)//KB
            {
                return size.ToString(format + "KB");
            }

            size = size / 1024;
            if (size < 1024)//MB
            {
                return size.ToString(format + "MB");
            }

            size = size / 1024;
            if (size < 1024)//GB
            {
                return size.ToString(format + "GB");
            }

            // TB is the last unit, so anything larger only grows the number: 2,048 TB stays in TB.
            size = size / 1024;
            return size.ToString(format + "TB");//TB
        }

        /// <summary>
        /// This is the same as ToBinarySize but uses 1000 steps, the way drive makers count. For
        /// example, 1,500,000,000 prints as "1.5 GB".
        /// </summary>
        static string ToDecimalSize(float size, string format)
        {
            if (size < 1000)//Byte
            {
                if (size != 0)
                {
                    return size.ToString(format + "Byte");
                }
                return size.ToString("0");
            }

            size = size / 1000;
            if (size < 1000)//KB
            {
                return size.ToString(format + "KB");
            }

            size = size / 1000;
            if (size < 1000)//MB
            {
                return size.ToString(format + "MB");
            }

            size = size / 1000;
            if (size < 1000)//GB
            {
                return size.ToString(format + "GB");
            }

            size = size / 1000;
            return size.ToString(format + "TB");//TB
        }
        #endregion ULong


    }
}
