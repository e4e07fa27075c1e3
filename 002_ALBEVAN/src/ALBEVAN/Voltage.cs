/*
 * Reads board voltage rails and gets or sets the 0 V, 5 V or 12 V level of serial ports 1 to 6.
 * The hardware path is chosen from the first three characters of DMI.BIOS.BIOSVersion. Rail
 * readers take a raw count, either from ReadVoltage's GPIO offset select or from an EC channel,
 * and scale it by 0.008 times a per-rail multiplier; an unmatched prefix yields 0. Port levels
 * come either from EC registers 0xb0, 0xb1 and 0xb3–0xb6, or, for the X72/X7C prefixes, from bit
 * patterns in registers 0xf5 and 0xf9, where 0x2e picks a register and 0x2f carries its value.
 * Each hardware step is followed by a 100 ms sleep, and the read-modify-write steps assume the
 * register last selected through 0x2e stays selected, so calls must not overlap across threads.
 * The nested COM class repeats the port logic under Read/Write names with its own constants and
 * COMV enum.
 */
using System;
using System.Threading;

namespace ALBEVAN
{
	public class Voltage
	{
		/// <summary>
		/// Pause in milliseconds after each hardware access. Because every register step sleeps
		/// this long, an X7C-path get of COM1 costs six pauses (about 0.6 s) and a COM3 set to 5 V
		/// or 12 V costs twenty (about 2 s).
		/// </summary>
		const int Delay = 100;

		/// <summary>
		/// COM1's level is held in bits 0–1 of register 0xf5. MASK keeps the other six bits, DATA
		/// isolates these two, and the 0V/5V/12V values are the patterns the two bits hold for each
		/// level.
		/// </summary>
		const int COM1_Port = 0xf5;
		const int COM1_MASK = 0xfc;
		const int COM1_DATA = 0x03;
		const int COM1_0V = 0x03;
		const int COM1_5V = 0x02;
		const int COM1_12V = 0x01;

		/// <summary>
		/// COM2 uses bits 2–3 of the same register 0xf5, and its mask 0xf3 is the complement of
		/// DATA 0x0c. 0 V sets both bits, 5 V sets only bit 3 and 12 V sets only bit 2.
		/// </summary>
		const int COM2_Port = 0xf5;
		const int COM2_MASK = 0xf3;
		const int COM2_DATA = 0x0c;
		const int COM2_0V = 0x0c;
		const int COM2_5V = 0x08;
		const int COM2_12V = 0x04;

		/// <summary>
		/// COM3 spans two registers, bit 4 of 0xf5 and bit 6 of 0xf9. The _F5/_F9 values are what
		/// each bit is written to per level: 0 V sets both, 5 V clears only the 0xf5 bit, and 12 V
		/// clears only the 0xf9 bit.
		/// </summary>
		const int COM3_Port_F5 = 0xf5;
		const int COM3_Port_F9 = 0xf9;
		const int COM3_MASK_F5 = 0xef;
		const int COM3_MASK_F9 = 0xbf;
		const int COM3_DATA_F5 = 0x10;
		const int COM3_DATA_F9 = 0x40;
		const int COM3_0V_F5 = 0x10;
		const int COM3_0V_F9 = 0x40;
		const int COM3_5V_F5 = 0x00;
		const int COM3_5V_F9 = 0x40;
		const int COM3_12V_F5 = 0x10;
		const int COM3_12V_F9 = 0x00;

		/// <summary>
		/// These are the combined patterns compared after ORing the masked 0xf5 bit (0x10) with the
		/// masked 0xf9 bit (0x40). Both bits set, 0x50, means 0 V, 0x40 alone means 5 V and 0x10
		/// alone means 12 V; 0x00 matches none of them.
		/// </summary>
		const int COM3_0V = 0x50;
		const int COM3_5V = 0x40;
		const int COM3_12V = 0x10;

		/// <summary>
		/// COM4 uses bits 5–6 of 0xf5, and mask 0x9f clears exactly those two bits before a new
		/// pattern is ORed in.
		/// </summary>
		const int COM4_Port = 0xf5;
		const int COM4_MASK = 0x9f;
		const int COM4_DATA = 0x60;
		const int COM4_0V = 0x60;
		const int COM4_5V = 0x40;
		const int COM4_12V = 0x20;

		/// <summary>
		/// COM5 follows the COM3 scheme with bit 0 of 0xf5 and bit 7 of 0xf9. 5 V clears the 0xf5
		/// bit and 12 V clears the 0xf9 bit.
		/// </summary>
		const int COM5_Port_F5 = 0xf5;
		const int COM5_Port_F9 = 0xf9;
		const int COM5_MASK_F5 = 0xfe;
		const int COM5_MASK_F9 = 0x7f;
		const int COM5_DATA_F5 = 0x01;
		const int COM5_DATA_F9 = 0x80;
		const int COM5_0V_F5 = 0x01;
		const int COM5_0V_F9 = 0x80;
		const int COM5_5V_F5 = 0x00;
		const int COM5_5V_F9 = 0x80;
		const int COM5_12V_F5 = 0x01;
		const int COM5_12V_F9 = 0x00;

		/// <summary>
		/// This is the OR of the two masked COM5 bits: 0x01 | 0x80 = 0x81 means 0 V, 0x80 alone
		/// means 5 V and 0x01 alone means 12 V.
		/// </summary>
		const int COM5_0V = 0x81;
		const int COM5_5V = 0x80;
		const int COM5_12V = 0x01;

		/// <summary>
		/// COM6 lives only in register 0xf9, bits 1 and 7, with DATA 0x82 and MASK 0x7d as its
		/// complement. 5 V keeps only bit 7 and 12 V keeps only bit 1.
		/// </summary>
		const int COM6_Port = 0xf9;
		const int COM6_MASK = 0x7d;
		const int COM6_DATA = 0x82;
		const int COM6_0V = 0x82;
		const int COM6_5V = 0x80;
		const int COM6_12V = 0x02;

		/// <summary>
		/// Selects GPIO bank 0, writes the channel offset to port 0x295, waits Delay, then reads
		/// the count from port 0x296. Any exception from these calls is swallowed and 0 is
		/// returned, which callers scale to 0 V just as they do for an unknown BIOS. The int count
		/// is widened to float on return.
		/// </summary>
		private static float ReadVoltage(int Offset)
		{
			int Result = 0;
			try
			{
				XPORTIO.GPIO.SelectBank(0);
				XPORTIO.GPIO.Write(0x295, Offset);
				Thread.Sleep(Delay);

				Result = XPORTIO.GPIO.Read(0x296);
			}
			catch { }

			return (Result);
		}


		////////////////////////////////////////////////////////////////
		// VCORE
		////////////////////////////////////////////////////////////////
		public static float VCore()
		{
			// Result stays 0 when the prefix matches no case, so a 0 return covers both an
			// unsupported board and a zero reading.
			float Result = 0;
			// Only the first three characters select the hardware path. String.Substring throws
			// ArgumentOutOfRangeException when the version string is shorter than three
			// characters, and the same applies in every method below.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "7CE":
				case "7CF":
				case "X7CE":
				case "X7CF":
				case "X7E":
				case "X7G":
				case "X73":
					// The X7x group reads GPIO offset 0, and each count is 8 mV: for example, a
					// raw 150 gives 150 × 0.008 = 1.2 V.
					Result = ReadVoltage(0);
					Result *= 0.008f;
					break;
				case "D18":
				case "X8F":
					// D18 and X8F read the EC instead. The 0x0a15 and 0x80 arguments are the same
					// for every EC rail in this class, and the third argument picks the channel,
					// 0x00 for this rail.
					int Value = EC.ReadIO(0x0a15, 0x80, 0x00);
					Result = Value * 0.008f;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// DIMM
		////////////////////////////////////////////////////////////////
		public static float DIMM()
		{
			float Result = 0;
			// Only D18 and X8F have this rail; every other prefix returns 0. EC channel 0x04 uses
			// the plain 8 mV scale, so a raw 150 gives 1.2 V.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x04);
					Result = Value * 0.008f;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// Battery
		////////////////////////////////////////////////////////////////
		public static float BAT()
		{
			float Result = 0;
			// Channel 0x08 is doubled after the 8 mV scale: for example, a raw 200 gives 200 ×
			// 0.008 × 2 = 3.2 V. Prefixes other than D18/X8F return 0.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x08);
					Result = Value * 0.008f * 2;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// 1.38V
		////////////////////////////////////////////////////////////////
		public static float V138()
		{
			float Result = 0;
			// Here D18 is grouped with the X7x family and read through ReadVoltage offset 0x04,
			// not through the EC. X8F is not listed, so it returns 0.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "D18":
				case "X72":
				case "X7C":
				case "7CE":
				case "7CF":
				case "X7CE":
				case "X7CF":
				case "X7E":
				case "X7G":
				case "X73":
					Result = ReadVoltage(0x04);
					Result *= 0.008f;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// 3.3V (S3)
		////////////////////////////////////////////////////////////////
		public static float V33()
		{
			float Result = 0;
			// Both paths use channel 0x03 and double the 8 mV scale: for example, a raw 206 gives
			// 206 × 0.008 × 2 = 3.296 V.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "7CE":
				case "7CF":
				case "X7CE":
				case "X7CF":
				case "X7E":
				case "X7G":
				case "X73":
					Result = ReadVoltage(0x03);
					Result = Result * 0.008f * 2;
					break;
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x03);
					Result = Value * 0.008f * 2;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// 3.3V (BAT)
		////////////////////////////////////////////////////////////////
		public static float V33BAT()
		{
			float Result = 0;
			// Reads the same EC channel 0x08 with the same ×2 scale as BAT, so for D18/X8F the two
			// methods report the same value.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x08);
					Result = Value * 0.008f * 2;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// 5V
		////////////////////////////////////////////////////////////////
		public static float V5()
		{
			float Result = 0;
			// Both paths use channel 0x05 with 0.008 × 3.2 = 0.0256 V per count: for example, a
			// raw 195 gives 4.992 V.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "7CE":
				case "7CF":
				case "X7CE":
				case "X7CF":
				case "X7E":
				case "X7G":
				case "X73":
					Result = ReadVoltage(0x05);
					Result = Result * 0.008f * 3.2f;
					break;
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x05);
					Result = Value * 0.008f * 3.2f;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// 12V
		////////////////////////////////////////////////////////////////
		public static float V12()
		{
			float Result = 0;
			// Both paths use channel 0x01 with 0.008 × 6.6 = 0.0528 V per count: for example, a
			// raw 227 gives about 11.99 V.
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "7CE":
				case "7CF":
				case "X7CE":
				case "X7CF":
				case "X7E":
				case "X7G":
				case "X73":
					Result = ReadVoltage(0x01);
					Result = Result * 0.008f * 6.6f;
					break;
				case "D18":
				case "X8F":
					int Value = EC.ReadIO(0x0a15, 0x80, 0x01);
					Result = Value * 0.008f * 6.6f;
					break;
			}

			return (Result);
		}

		////////////////////////////////////////////////////////////////
		// COM1-COM6
		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Read Voltage
		/// </summary>
		/// <param name="Port">1-6</param>
		/// <returns>-1 = ERROR, 0x00 = 0V, 0x01 = 5.0V, 0x02 = 12.0V</returns>
		public static int COM_Voltage_Get(int Port)
		{
			// Result starts at -1, so an unknown BIOS prefix, or a port outside 1–6 on the EC
			// path, reports the error code.
			int Result = -1;
			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "X7CE":
					// The X72/X7C prefixes use the 0x2e/0x2f register path, whose helpers decode
					// the bit patterns into 0, 1 or 2.
					Result = X7C_COM_Voltage_Get(Port);
					break;
				case "D18":
				case "X7E":
				case "X8F":
					// On the EC path there is one register per port: 0xb0, 0xb1, then 0xb3 to
					// 0xb6. The byte read is returned as is, with no mapping to the 0/1/2 codes.
					switch (Port)
					{
						case 1:
							// V5_TTL_TX1, V5_TTL_RX1
							Result = EC.Read(0xb0);
							break;
						case 2:
							// V5_TTL_TX2, V5_TTL_RX2
							Result = EC.Read(0xb1);
							break;
						case 3:
							// V5_TTL_TX3, V5_TTL_RX3
							Result = EC.Read(0xb3);
							break;
						case 4:
							// V5_TTL_TX4, V5_TTL_RX4
							Result = EC.Read(0xb4);
							break;
						case 5:
							// V5_TTL_TX5, V5_TTL_RX5
							Result = EC.Read(0xb5);
							break;
						case 6:
							// V5_TTL_TX6, V5_TTL_RX2
							Result = EC.Read(0xb6);
							break;
					}

					break;
			}

			return (Result);
		}

		/// <summary>
		/// Casts Voltage.COMV to its underlying int (_RI = 0, _5V = 1, _12V = 2) and reuses the int
		/// overload, including its range check.
		/// </summary>
		public static int COM_Voltage_Set(int Port, COMV Voltage)
		{
			return (COM_Voltage_Set(Port, (int)Voltage));
		}

		/// <summary>
		/// Write Voltage
		/// </summary>
		/// <param name="Port">1-6</param>
		/// <param name="Voltage">0 = 0V, 1 = 5.0V, 2 = 12.0V</param>
		/// <returns>-1 = ERROR, 0x00 = 0V, 0x01 = 5.0V, 0x02 = 12.0V</returns>
		public static int COM_Voltage_Set(int Port, int Voltage)
		{
			int Result = -1;
			// This check rejects only values above 2; a negative Voltage is passed on to the
			// hardware paths.
			if (Voltage > 2) return (Result);

			String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
			switch (BIOS)
			{
				case "X72":
				case "X7C":
				case "X7CE":
					// The value returned is the level read back from hardware after the write, not
					// an echo of the request.
					Result = X7C_COM_Voltage_Set(Port, Voltage);
					break;
				case "D18":
				case "X7E":
				case "X8F":
					// Each EC port is first written 0, held for Delay, then written the requested
					// code, so a change between 5 V and 12 V always passes through the 0 code. The
					// final EC.Read returns what the register holds afterwards.
					switch (Port)
					{
						case 1:
							// V5_TTL_TX1, V5_TTL_RX1
							EC.Write(0xb0, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb0, Voltage);
							Result = EC.Read(0xb0);
							break;
						case 2:
							// V5_TTL_TX2, V5_TTL_RX2
							EC.Write(0xb1, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb1, Voltage);
							Result = EC.Read(0xb1);
							break;
						case 3:
							// V5_TTL_TX3, V5_TTL_RX3
							EC.Write(0xb3, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb3, Voltage);
							Result = EC.Read(0xb3);
							break;
						case 4:
							// V5_TTL_TX4, V5_TTL_RX4
							EC.Write(0xb4, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb4, Voltage);
							Result = EC.Read(0xb4);
							break;
						case 5:
							// V5_TTL_TX5, V5_TTL_RX5
							EC.Write(0xb5, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb5, Voltage);
							Result = EC.Read(0xb5);
							break;
						case 6:
							// V5_TTL_TX6, V5_TTL_RX2
							EC.Write(0xb6, 0x00);
							System.Threading.Thread.Sleep(Delay);
							EC.Write(0xb6, Voltage);
							Result = EC.Read(0xb6);
							break;
					}

					break;
			}

			return (Result);
		}

		/// <summary>
		/// Routes ports 1–6 to their X7C setters. Any other port returns -1 without touching
		/// hardware.
		/// </summary>
		private static int X7C_COM_Voltage_Set(int port, int Voltage)
		{
			switch (port)
			{
				case 1:
					return (X7C_COM1_Voltage(Voltage));
				case 2:
					return (X7C_COM2_Voltage(Voltage));
				case 3:
					return (X7C_COM3_Voltage(Voltage));
				case 4:
					return (X7C_COM4_Voltage(Voltage));
				case 5:
					return (X7C_COM5_Voltage(Voltage));
				case 6:
					return (X7C_COM6_Voltage(Voltage));
			}

			return (-1);
		}

		/// <summary>
		/// COMV overload of the router. Port 1's wrapper casts the enum, while the wrappers for
		/// ports 2–6 switch on it and return -1 for an enum value outside _RI, _5V and _12V.
		/// </summary>
		private static int X7C_COM_Voltage_Set(int port, COMV Voltage)
		{
			switch (port)
			{
				case 1:
					return (X7C_COM1_Voltage(Voltage));
				case 2:
					return (X7C_COM2_Voltage(Voltage));
				case 3:
					return (X7C_COM3_Voltage(Voltage));
				case 4:
					return (X7C_COM4_Voltage(Voltage));
				case 5:
					return (X7C_COM5_Voltage(Voltage));
				case 6:
					return (X7C_COM6_Voltage(Voltage));
			}

			return (-1);
		}

		/// <summary>
		/// Read-only router to the per-port getters. A port outside 1–6 returns -1 without any
		/// register access.
		/// </summary>
		private static int X7C_COM_Voltage_Get(int port)
		{
			switch (port)
			{
				case 1:
					return (X7C_COM1_Voltage_Get());
				case 2:
					return (X7C_COM2_Voltage_Get());
				case 3:
					return (X7C_COM3_Voltage_Get());
				case 4:
					return (X7C_COM4_Voltage_Get());
				case 5:
					return (X7C_COM5_Voltage_Get());
				case 6:
					return (X7C_COM6_Voltage_Get());
			}

			return (-1);
		}

		/// <summary>
		/// Casts instead of switching, so an undefined COMV value reaches the int setter, which
		/// then stops at the 0 V pattern.
		/// </summary>
		public static int X7C_COM1_Voltage(COMV Voltage)
		{
			return (X7C_COM1_Voltage((int)Voltage));
		}

		/// <summary>
		/// Writes 0x87 twice to 0x2e, then writes 0x07 into register 0x07. It then selects register
		/// 0xf5 and decodes bits 0–1: 0x03 gives 0, 0x02 gives 1 and 0x01 gives 2.
		/// </summary>
		private static int X7C_COM1_Voltage_Get()
		{
			// Set GPI2, GPI4
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM1_Port);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM1_DATA;
			switch (Voltage)
			{
				case COM1_0V:
					return (0);
				case COM1_5V:
					return (1);
				case COM1_12V:
					return (2);
			}

			// A masked 0x00 matches no case and falls through here, returned as the raw masked
			// value.
			return (Voltage);
		}

		/// <summary>
		/// Performs a read-modify-write of register 0xf5. The other bits are kept from the read,
		/// the COM1 bits are first forced to the 0 V pattern, and only then is the requested level
		/// written. Voltage 0, or any value other than 1 and 2, stops at the 0 V pattern.
		/// </summary>
		private static int X7C_COM1_Voltage(int Voltage)
		{
			// Set GPI2, GPI4
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM1_Port);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			// Worked example: the register reads 0xA6, so Data becomes 0xA4. The 0 V step writes
			// 0xA7, a request for 2 then writes 0xA5, and the readback 0xA5 & 0x03 = 0x01 decodes
			// to 2.
			Data &= COM1_MASK;
			XPORTIO.GPIO.Write(0x2f, Data | COM1_0V);
			System.Threading.Thread.Sleep(Delay);

			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2f, Data | COM1_5V);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2f, Data | COM1_12V);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM1_DATA;
			switch (Data)
			{
				case COM1_0V:
					return (0);
				case COM1_5V:
					return (1);
				case COM1_12V:
					return (2);
			}

			return (Data);
		}

		/// <summary>
		/// Maps each enum member to its int code explicitly. Any other enum value leaves Result at
		/// -1 and makes no hardware access.
		/// </summary>
		public static int X7C_COM2_Voltage(COMV Voltage)
		{
			int Result = -1;
			switch (Voltage)
			{
				case COMV._RI:
					Result = X7C_COM2_Voltage(0);
					break;
				case COMV._5V:
					Result = X7C_COM2_Voltage(1);
					break;
				case COMV._12V:
					Result = X7C_COM2_Voltage(2);
					break;
			}

			return (Result);
		}

		/// <summary>
		/// Uses the same entry sequence as COM1, then decodes bits 2–3 of 0xf5. A masked 0x00
		/// matches no case and is returned raw.
		/// </summary>
		private static int X7C_COM2_Voltage_Get()
		{
			// Set GPI5, GPI7
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM2_Port);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM2_DATA;
			switch (Voltage)
			{
				case COM2_5V:
					return (1);
				case COM2_12V:
					return (2);
				case COM2_0V:
					return (0);
			}

			return (Voltage);
		}

		/// <summary>
		/// Applies the COM1 read-modify-write to bits 2–3: for example, a read of 0xFF gives Data
		/// 0xF3, writes 0xFF for 0 V, then 0xFB for a request of 1 or 0xF7 for a request of 2.
		/// </summary>
		private static int X7C_COM2_Voltage(int Voltage)
		{
			// Set GPI5, GPI7
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM2_Port);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM2_MASK;
			XPORTIO.GPIO.Write(0x2f, Data | COM2_0V);
			System.Threading.Thread.Sleep(Delay);

			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2f, Data | COM2_5V);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2f, Data | COM2_12V);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM2_DATA;
			switch (Data)
			{
				case COM2_5V:
					return (1);
				case COM2_12V:
					return (2);
				case COM2_0V:
					return (0);
			}

			return (Data);
		}

		/// <summary>
		/// Enum wrapper for COM3. An unlisted enum value returns -1 before any register access.
		/// </summary>
		public static int X7C_COM3_Voltage(COMV Voltage)
		{
			int Result = -1;
			switch (Voltage)
			{
				case COMV._RI:
					Result = X7C_COM3_Voltage(0);
					break;
				case COMV._5V:
					Result = X7C_COM3_Voltage(1);
					break;
				case COMV._12V:
					Result = X7C_COM3_Voltage(2);
					break;
			}

			return (Result);
		}

		/// <summary>
		/// Reads both registers, keeps bit 4 of 0xf5 and bit 6 of 0xf9, and ORs them so one switch
		/// can decode the level. Unlike COM1, a combined 0x00 returns -1 rather than the raw value.
		/// </summary>
		private static int X7C_COM3_Voltage_Get()
		{
			// Set GPI4, GPI5, GPI7, GPI8
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM3_DATA_F5;
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			int VoltageF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			VoltageF9 &= COM3_DATA_F9;
			Voltage = Voltage | VoltageF9;
			switch (Voltage)
			{
				case COM3_5V:
					return (1);
				case COM3_12V:
					return (2);
				case COM3_0V:
					return (0);
			}

			return -1;
		}

		/// <summary>
		/// Each half must have its register selected before it is written, hence the reselects of
		/// 0xf5 and 0xf9 around every write to 0x2f. A 5 V or 12 V request runs 20 pauses, about 2
		/// s, and a 0 V request runs 16.
		/// </summary>
		private static int X7C_COM3_Voltage(int Voltage)
		{
			// Set GPI4, GPI5, GPI7, GPI8
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			// Both registers are masked before any write, so the saved values Data and DataF9
			// carry the other ports' bits. Every later write ORs into these saved values.
			Data &= COM3_MASK_F5;
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			int DataF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			DataF9 &= COM3_MASK_F9;
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			// Setting both bits is the 0 V pattern, the common starting state before either level
			// is applied.
			XPORTIO.GPIO.Write(0x2f, Data | COM3_0V_F5);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_0V_F9);
			System.Threading.Thread.Sleep(Delay);

			// For 5 V only the 0xf5 bit changes (0x10 to 0x00), and for 12 V only the 0xf9 bit
			// changes (0x40 to 0x00). The other write in each case rewrites the value that
			// register already holds.
			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, Data | COM3_5V_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_5V_F9);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, Data | COM3_12V_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_12V_F9);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM3_DATA_F5;
			XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			DataF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			DataF9 &= COM3_DATA_F9;

			Data = Data | DataF9;
			// Example: after a 12 V request, 0xf5 & 0x10 = 0x10 and 0xf9 & 0x40 = 0x00, so Data =
			// 0x10, which equals COM3_12V, and the method returns 2.
			switch (Data)
			{
				case COM3_5V:
					return (1);
				case COM3_12V:
					return (2);
				case COM3_0V:
					return (0);
			}

			return (-1);
		}

		/// <summary>
		/// Enum wrapper for COM4. An unlisted enum value returns -1 without touching the registers.
		/// </summary>
		public static int X7C_COM4_Voltage(COMV Voltage)
		{
			int Result = -1;
			switch (Voltage)
			{
				case COMV._RI:
					Result = X7C_COM4_Voltage(0);
					break;
				case COMV._5V:
					Result = X7C_COM4_Voltage(1);
					break;
				case COMV._12V:
					Result = X7C_COM4_Voltage(2);
					break;
			}

			return (Result);
		}

		/// <summary>
		/// Decodes bits 5–6 of 0xf5 with the same fall-through as COM1 and COM2: a masked 0x00 is
		/// returned raw.
		/// </summary>
		private static int X7C_COM4_Voltage_Get()
		{
			// Set GPI6, GPI7
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM4_Port);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM4_DATA;
			switch (Voltage)
			{
				case COM4_5V:
					return (1);
				case COM4_12V:
					return (2);
				case COM4_0V:
					return (0);
			}

			return (Voltage);
		}

		/// <summary>
		/// Uses the same read-modify-write as COM1, on bits 5–6. For example, a read of 0x00 writes
		/// 0x60 for 0 V, then 0x40 for 5 V or 0x20 for 12 V, and the readback masked with 0x60
		/// selects the code.
		/// </summary>
		private static int X7C_COM4_Voltage(int Voltage)
		{
			// Set GPI6, GPI7
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM4_Port);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM4_MASK;
			XPORTIO.GPIO.Write(0x2f, Data | COM4_0V);
			System.Threading.Thread.Sleep(Delay);

			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2f, Data | COM4_5V);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2f, Data | COM4_12V);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM4_DATA;
			switch (Data)
			{
				case COM4_5V:
					return (1);
				case COM4_12V:
					return (2);
				case COM4_0V:
					return (0);
			}

			return (Data);
		}

		/// <summary>
		/// Enum wrapper for COM5. An unlisted enum value returns -1 without touching the registers.
		/// </summary>
		public static int X7C_COM5_Voltage(COMV Voltage)
		{
			int Result = -1;
			switch (Voltage)
			{
				case COMV._RI:
					Result = X7C_COM5_Voltage(0);
					break;
				case COMV._5V:
					Result = X7C_COM5_Voltage(1);
					break;
				case COMV._12V:
					Result = X7C_COM5_Voltage(2);
					break;
			}

			return (Result);
		}

		/// <summary>
		/// Pairs bit 0 of 0xf5 with bit 7 of 0xf9 and ORs the two. A combined 0x00 returns -1.
		/// </summary>
		private static int X7C_COM5_Voltage_Get()
		{
			// Set GPI4, GPI5, GPI7, GPI8
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM5_DATA_F5;
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			int VoltageF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			VoltageF9 &= COM5_DATA_F9;
			Voltage = Voltage | VoltageF9;
			switch (Voltage)
			{
				case COM5_0V:
					return (0);
				case COM5_5V:
					return (1);
				case COM5_12V:
					return (2);
			}

			return -1;
		}

		/// <summary>
		/// Runs the same two-register sequence as the COM3 setter, on bit 0 of 0xf5 and bit 7 of
		/// 0xf9. For 5 V, 0xf5 gets Data | 0x00, clearing bit 0, while 0xf9 keeps bit 7 set, so the
		/// readback ORs to 0x80 and returns 1.
		/// </summary>
		private static int X7C_COM5_Voltage(int Voltage)
		{
			// Set GPI4, GPI5, GPI7, GPI8
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM5_MASK_F5;
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			int DataF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			DataF9 &= COM5_MASK_F9;
			// Reselects 0xf5 before writing, because DataF9 was just read with 0xf9 selected.
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, Data | COM5_0V_F5);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_0V_F9);
			System.Threading.Thread.Sleep(Delay);

			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, Data | COM5_5V_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_5V_F9);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, Data | COM5_12V_F5);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
					System.Threading.Thread.Sleep(Delay);
					XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_12V_F9);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
			System.Threading.Thread.Sleep(Delay);
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM5_DATA_F5;
			XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
			System.Threading.Thread.Sleep(Delay);
			DataF9 = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			DataF9 &= COM5_DATA_F9;

			Data = Data | DataF9;
			switch (Data)
			{
				case COM5_0V:
					return (0);
				case COM5_5V:
					return (1);
				case COM5_12V:
					return (2);
			}

			return (-1);
		}

		/// <summary>
		/// Enum wrapper for COM6. An unlisted enum value returns -1 without touching the registers.
		/// </summary>
		public static int X7C_COM6_Voltage(COMV Voltage)
		{
			int Result = -1;
			switch (Voltage)
			{
				case COMV._RI:
					Result = X7C_COM6_Voltage(0);
					break;
				case COMV._5V:
					Result = X7C_COM6_Voltage(1);
					break;
				case COMV._12V:
					Result = X7C_COM6_Voltage(2);
					break;
			}

			return (Result);
		}

		/// <summary>
		/// Uses the same entry sequence as the other ports, then selects 0xf9 rather than 0xf5 and
		/// keeps bits 1 and 7.
		/// </summary>
		private static int X7C_COM6_Voltage_Get()
		{
			// Set GPI5
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Get Voltage
			XPORTIO.GPIO.Write(0x2e, COM6_Port);
			System.Threading.Thread.Sleep(Delay);
			int Voltage = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Voltage &= COM6_DATA;
			switch (Voltage)
			{
				case COM6_0V:
					return (0);
				case COM6_5V:
					return (1);
				case COM6_12V:
					return (2);
				case 0x81:
					break;
			}

			// A masked 0x00 is the one value that matches no pattern, and it is returned raw.
			return (Voltage);
		}

		/// <summary>
		/// Example: a read of 0xFF gives Data 0x7D. The 0 V step writes 0xFF, then 5 V writes 0xFD
		/// or 12 V writes 0x7F, and the readback masked with 0x82 gives 0x80 or 0x02.
		/// </summary>
		private static int X7C_COM6_Voltage(int Voltage)
		{
			// Set GPI5
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x87);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2e, 0x07);
			System.Threading.Thread.Sleep(Delay);
			XPORTIO.GPIO.Write(0x2f, 0x07);
			System.Threading.Thread.Sleep(Delay);

			// Set Voltage
			XPORTIO.GPIO.Write(0x2e, COM6_Port);
			System.Threading.Thread.Sleep(Delay);
			int Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM6_MASK;
			XPORTIO.GPIO.Write(0x2f, Data | COM6_0V);
			System.Threading.Thread.Sleep(Delay);

			switch (Voltage)
			{
				case 0x01:
					XPORTIO.GPIO.Write(0x2f, Data | COM6_5V);
					System.Threading.Thread.Sleep(Delay);
					break;
				case 0x02:
					XPORTIO.GPIO.Write(0x2f, Data | COM6_12V);
					System.Threading.Thread.Sleep(Delay);
					break;
			}

			// Get Voltage
			Data = XPORTIO.GPIO.Read(0x2f);
			System.Threading.Thread.Sleep(Delay);
			Data &= COM6_DATA;
			switch (Data)
			{
				case COM6_0V:
					return (0);
				case COM6_5V:
					return (1);
				case COM6_12V:
					return (2);
				case 0x81:
					break;
			}

			return (Data);
		}

		/// <summary>
		/// Every name used inside this class, including COMV, Delay and the COMn constants,
		/// resolves to the copies declared here. Changing a value in the outer class therefore does
		/// not affect Read and Write.
		/// </summary>
		public class COM
		{
			const int Delay = 100;

			/// <summary>
			/// These constants hold the same values as the outer COM1–COM6 constants. Both sets
			/// must be kept in step for the two APIs to drive the same bits.
			/// </summary>
			const int COM1_Port = 0xf5;
			const int COM1_MASK = 0xfc;
			const int COM1_DATA = 0x03;
			const int COM1_0V = 0x03;
			const int COM1_5V = 0x02;
			const int COM1_12V = 0x01;

			const int COM2_Port = 0xf5;
			const int COM2_MASK = 0xf3;
			const int COM2_DATA = 0x0c;
			const int COM2_0V = 0x0c;
			const int COM2_5V = 0x08;
			const int COM2_12V = 0x04;

			const int COM3_Port_F5 = 0xf5;
			const int COM3_Port_F9 = 0xf9;
			const int COM3_MASK_F5 = 0xef;
			const int COM3_MASK_F9 = 0xbf;
			const int COM3_DATA_F5 = 0x10;
			const int COM3_DATA_F9 = 0x40;
			const int COM3_0V_F5 = 0x10;
			const int COM3_0V_F9 = 0x40;
			const int COM3_5V_F5 = 0x00;
			const int COM3_5V_F9 = 0x40;
			const int COM3_12V_F5 = 0x10;
			const int COM3_12V_F9 = 0x00;

			const int COM3_0V = 0x50;
			const int COM3_5V = 0x40;
			const int COM3_12V = 0x10;

			const int COM4_Port = 0xf5;
			const int COM4_MASK = 0x9f;
			const int COM4_DATA = 0x60;
			const int COM4_0V = 0x60;
			const int COM4_5V = 0x40;
			const int COM4_12V = 0x20;

			const int COM5_Port_F5 = 0xf5;
			const int COM5_Port_F9 = 0xf9;
			const int COM5_MASK_F5 = 0xfe;
			const int COM5_MASK_F9 = 0x7f;
			const int COM5_DATA_F5 = 0x01;
			const int COM5_DATA_F9 = 0x80;
			const int COM5_0V_F5 = 0x01;
			const int COM5_0V_F9 = 0x80;
			const int COM5_5V_F5 = 0x00;
			const int COM5_5V_F9 = 0x80;
			const int COM5_12V_F5 = 0x01;
			const int COM5_12V_F9 = 0x00;

			const int COM5_0V = 0x81;
			const int COM5_5V = 0x80;
			const int COM5_12V = 0x01;

			const int COM6_Port = 0xf9;
			const int COM6_MASK = 0x7d;
			const int COM6_DATA = 0x82;
			const int COM6_0V = 0x82;
			const int COM6_5V = 0x80;
			const int COM6_12V = 0x02;

			/// <summary>
			/// This nested enum shadows the outer Voltage.COMV inside COM. Its members cast to 0, 1
			/// and 2, matching the int level codes.
			/// </summary>
			public enum COMV
			{
				_RI,
				_5V,
				_12V
			};

			/// <summary>
			/// Uses the same dispatch as COM_Voltage_Get. It returns -1 for an unknown prefix or
			/// port, the raw EC byte for D18/X7E/X8F, and the decoded 0/1/2 code from X7C_Read for
			/// X72/X7C.
			/// </summary>
			public static int Read(int Port)
			{
				int Result = -1;
				String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
				switch (BIOS)
				{
					case "X72":
					case "X7C":
					case "X7CE":
						Result = X7C_Read(Port);
						break;
					case "D18":
					case "X7E":
					case "X8F":
						switch (Port)
						{
							case 1:
								// V5_TTL_TX1, V5_TTL_RX1
								Result = EC.Read(0xb0);
								break;
							case 2:
								// V5_TTL_TX2, V5_TTL_RX2
								Result = EC.Read(0xb1);
								break;
							case 3:
								// V5_TTL_TX3, V5_TTL_RX3
								Result = EC.Read(0xb3);
								break;
							case 4:
								// V5_TTL_TX4, V5_TTL_RX4
								Result = EC.Read(0xb4);
								break;
							case 5:
								// V5_TTL_TX5, V5_TTL_RX5
								Result = EC.Read(0xb5);
								break;
							case 6:
								// V5_TTL_TX6, V5_TTL_RX2
								Result = EC.Read(0xb6);
								break;
						}

						break;
				}

				return (Result);
			}

			/// <summary>
			/// Casts COM.COMV to int, so the int overload's check that Voltage is at most 2 still
			/// applies.
			/// </summary>
			public static int Write(int Port, COMV Voltage)
			{
				return (Write(Port, (int)Voltage));
			}

			/// <summary>
			/// Rejects only Voltage above 2, then follows the same two paths as COM_Voltage_Set,
			/// returning the level read back after the write.
			/// </summary>
			public static int Write(int Port, int Voltage)
			{
				int Result = -1;
				if (Voltage > 2) return (Result);

				String BIOS = DMI.BIOS.BIOSVersion.Substring(0, 3);
				switch (BIOS)
				{
					case "X72":
					case "X7C":
					case "X7CE":
						Result = X7C_Write(Port, Voltage);
						break;
					case "D18":
					case "X7E":
					case "X8F":
						// On the EC path each port is written 0, paused for 100 ms, written the
						// requested code, then read back. Port 3 maps to 0xb3, skipping 0xb2.
						switch (Port)
						{
							case 1:
								// V5_TTL_TX1, V5_TTL_RX1
								EC.Write(0xb0, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb0, Voltage);
								Result = EC.Read(0xb0);
								break;
							case 2:
								// V5_TTL_TX2, V5_TTL_RX2
								EC.Write(0xb1, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb1, Voltage);
								Result = EC.Read(0xb1);
								break;
							case 3:
								// V5_TTL_TX3, V5_TTL_RX3
								EC.Write(0xb3, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb3, Voltage);
								Result = EC.Read(0xb3);
								break;
							case 4:
								// V5_TTL_TX4, V5_TTL_RX4
								EC.Write(0xb4, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb4, Voltage);
								Result = EC.Read(0xb4);
								break;
							case 5:
								// V5_TTL_TX5, V5_TTL_RX5
								EC.Write(0xb5, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb5, Voltage);
								Result = EC.Read(0xb5);
								break;
							case 6:
								// V5_TTL_TX6, V5_TTL_RX2
								EC.Write(0xb6, 0x00);
								Thread.Sleep(Delay);
								EC.Write(0xb6, Voltage);
								Result = EC.Read(0xb6);
								break;
						}

						break;
				}

				return (Result);
			}

			/// <summary>
			/// Ports 1–3 go to this class's X7C_COMn_Write helpers and ports 4–6 to its
			/// X7C_COMn_Voltage helpers. Both kinds run the same sequence: select, mask, write the
			/// 0 V pattern, then write the level.
			/// </summary>
			private static int X7C_Write(int port, int Voltage)
			{
				switch (port)
				{
					case 1:
						return (X7C_COM1_Write(Voltage));
					case 2:
						return (X7C_COM2_Write(Voltage));
					case 3:
						return (X7C_COM3_Write(Voltage));
					case 4:
						return (X7C_COM4_Voltage(Voltage));
					case 5:
						return (X7C_COM5_Voltage(Voltage));
					case 6:
						return (X7C_COM6_Voltage(Voltage));
				}

				return -1;
			}

			/// <summary>
			/// COMV overload of the router. Port 1 casts the enum, while the helpers for ports 2–6
			/// return -1 for unlisted enum values.
			/// </summary>
			private static int X7C_Write(int port, COMV Voltage)
			{
				switch (port)
				{
					case 1:
						return (X7C_COM1_Write(Voltage));
					case 2:
						return (X7C_COM2_Write(Voltage));
					case 3:
						return (X7C_COM3_Write(Voltage));
					case 4:
						return (X7C_COM4_Voltage(Voltage));
					case 5:
						return (X7C_COM5_Voltage(Voltage));
					case 6:
						return (X7C_COM6_Voltage(Voltage));
				}

				return (-1);
			}

			/// <summary>
			/// Read router. A port outside 1–6 returns -1, and ports 4–6 use this class's
			/// X7C_COMn_Voltage_Get helpers.
			/// </summary>
			private static int X7C_Read(int port)
			{
				switch (port)
				{
					case 1:
						return (X7C_COM1_Read());
					case 2:
						return (X7C_COM2_Read());
					case 3:
						return (X7C_COM3_Read());
					case 4:
						return (X7C_COM4_Voltage_Get());
					case 5:
						return (X7C_COM5_Voltage_Get());
					case 6:
						return (X7C_COM6_Voltage_Get());
				}

				return (-1);
			}

			/// <summary>
			/// Casts rather than switching, so an undefined enum value reaches the int writer and
			/// ends at the 0 V pattern.
			/// </summary>
			public static int X7C_COM1_Write(COMV Voltage)
			{
				return (X7C_COM1_Write((int)Voltage));
			}

			/// <summary>
			/// Matches the outer COM1 getter: bits 0–1 of 0xf5, where 0x03 gives 0, 0x02 gives 1
			/// and 0x01 gives 2, and a masked 0x00 is returned raw.
			/// </summary>
			private static int X7C_COM1_Read()
			{
				// Set GPI2, GPI4
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM1_Port);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM1_DATA;
				switch (Voltage)
				{
					case COM1_0V:
						return (0);
					case COM1_5V:
						return (1);
					case COM1_12V:
						return (2);
				}

				return (Voltage);
			}

			/// <summary>
			/// Performs a read-modify-write of 0xf5 that forces the 0 V pattern before applying 5 V
			/// or 12 V. The final read relies on 0xf5 still being the selected register.
			/// </summary>
			private static int X7C_COM1_Write(int Voltage)
			{
				// Set GPI2, GPI4
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM1_Port);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM1_MASK;
				XPORTIO.GPIO.Write(0x2f, Data | COM1_0V);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2f, Data | COM1_5V);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2f, Data | COM1_12V);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM1_DATA;
				switch (Data)
				{
					case COM1_0V:
						return (0);
					case COM1_5V:
						return (1);
					case COM1_12V:
						return (2);
				}

				return (Data);
			}

			/// <summary>
			/// Explicit enum-to-code mapping for COM2. Any other value returns -1 without a
			/// register access.
			/// </summary>
			public static int X7C_COM2_Write(COMV Voltage)
			{
				int Result = -1;
				switch (Voltage)
				{
					case COMV._RI:
						Result = X7C_COM2_Write(0);
						break;
					case COMV._5V:
						Result = X7C_COM2_Write(1);
						break;
					case COMV._12V:
						Result = X7C_COM2_Write(2);
						break;
				}

				return (Result);
			}

			/// <summary>
			/// Decodes bits 2–3 of 0xf5. A masked 0x00 is returned raw.
			/// </summary>
			private static int X7C_COM2_Read()
			{
				// Set GPI5, GPI7
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM2_Port);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM2_DATA;
				switch (Voltage)
				{
					case COM2_5V:
						return (1);
					case COM2_12V:
						return (2);
					case COM2_0V:
						return (0);
				}

				return (Voltage);
			}

			/// <summary>
			/// Example: a read of 0x00 gives Data 0x00. The 0 V step writes 0x0C, a request of 1
			/// then writes 0x08, and the readback 0x08 returns 1.
			/// </summary>
			private static int X7C_COM2_Write(int Voltage)
			{
				// Set GPI5, GPI7
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM2_Port);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM2_MASK;
				XPORTIO.GPIO.Write(0x2f, Data | COM2_0V);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2f, Data | COM2_5V);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2f, Data | COM2_12V);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM2_DATA;
				switch (Data)
				{
					case COM2_5V:
						return (1);
					case COM2_12V:
						return (2);
					case COM2_0V:
						return (0);
				}

				return (Data);
			}

			/// <summary>
			/// Explicit enum-to-code mapping for COM3. Any other value returns -1.
			/// </summary>
			public static int X7C_COM3_Write(COMV Voltage)
			{
				int Result = -1;
				switch (Voltage)
				{
					case COMV._RI:
						Result = X7C_COM3_Write(0);
						break;
					case COMV._5V:
						Result = X7C_COM3_Write(1);
						break;
					case COMV._12V:
						Result = X7C_COM3_Write(2);
						break;
				}

				return (Result);
			}

			/// <summary>
			/// ORs bit 4 of 0xf5 with bit 6 of 0xf9 before decoding. A combined 0x00 returns -1.
			/// </summary>
			private static int X7C_COM3_Read()
			{
				// Set GPI4, GPI5, GPI7, GPI8
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM3_DATA_F5;
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
				Thread.Sleep(Delay);
				int VoltageF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				VoltageF9 &= COM3_DATA_F9;
				Voltage = Voltage | VoltageF9;
				switch (Voltage)
				{
					case COM3_5V:
						return (1);
					case COM3_12V:
						return (2);
					case COM3_0V:
						return (0);
				}

				return (-1);
			}

			/// <summary>
			/// Masks and saves both registers before writing, then writes the 0 V pattern to each
			/// and applies the level with a reselect before every write. A 5 V request ends with
			/// 0xf5 bit 4 clear and 0xf9 bit 6 set, which reads back as 0x40 and returns 1.
			/// </summary>
			private static int X7C_COM3_Write(int Voltage)
			{
				// Set GPI4, GPI5, GPI7, GPI8
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM3_MASK_F5;
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
				Thread.Sleep(Delay);
				int DataF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				DataF9 &= COM3_MASK_F9;
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, Data | COM3_0V_F5);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_0V_F9);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, Data | COM3_5V_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_5V_F9);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, Data | COM3_12V_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, DataF9 | COM3_12V_F9);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F5);
				Thread.Sleep(Delay);
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM3_DATA_F5;
				XPORTIO.GPIO.Write(0x2e, COM3_Port_F9);
				Thread.Sleep(Delay);
				DataF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				DataF9 &= COM3_DATA_F9;

				Data = Data | DataF9;
				switch (Data)
				{
					case COM3_5V:
						return (1);
					case COM3_12V:
						return (2);
					case COM3_0V:
						return (0);
				}

				return (-1);
			}

			/// <summary>
			/// Enum wrapper for COM4 inside COM. Unlisted values return -1.
			/// </summary>
			public static int X7C_COM4_Voltage(COMV Voltage)
			{
				int Result = -1;
				switch (Voltage)
				{
					case COMV._RI:
						Result = X7C_COM4_Voltage(0);
						break;
					case COMV._5V:
						Result = X7C_COM4_Voltage(1);
						break;
					case COMV._12V:
						Result = X7C_COM4_Voltage(2);
						break;
				}

				return (Result);
			}

			/// <summary>
			/// Decodes bits 5–6 of 0xf5, where 0x60 gives 0, 0x40 gives 1 and 0x20 gives 2, and a
			/// masked 0x00 is returned raw.
			/// </summary>
			private static int X7C_COM4_Voltage_Get()
			{
				// Set GPI6, GPI7
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM4_Port);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM4_DATA;
				switch (Voltage)
				{
					case COM4_5V:
						return (1);
					case COM4_12V:
						return (2);
					case COM4_0V:
						return (0);
				}

				return (Voltage);
			}

			/// <summary>
			/// Keeps every bit of 0xf5 except 5–6, writes 0x60 into them for 0 V, then 0x40 or 0x20
			/// for levels 1 and 2.
			/// </summary>
			private static int X7C_COM4_Voltage(int Voltage)
			{
				// Set GPI6, GPI7
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM4_Port);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM4_MASK;
				XPORTIO.GPIO.Write(0x2f, Data | COM4_0V);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2f, Data | COM4_5V);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2f, Data | COM4_12V);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM4_DATA;
				switch (Data)
				{
					case COM4_5V:
						return (1);
					case COM4_12V:
						return (2);
					case COM4_0V:
						return (0);
				}

				return (Data);
			}

			/// <summary>
			/// Enum wrapper for COM5 inside COM. Unlisted values return -1.
			/// </summary>
			public static int X7C_COM5_Voltage(COMV Voltage)
			{
				int Result = -1;
				switch (Voltage)
				{
					case COMV._RI:
						Result = X7C_COM5_Voltage(0);
						break;
					case COMV._5V:
						Result = X7C_COM5_Voltage(1);
						break;
					case COMV._12V:
						Result = X7C_COM5_Voltage(2);
						break;
				}

				return (Result);
			}

			/// <summary>
			/// ORs bit 0 of 0xf5 with bit 7 of 0xf9, where 0x81 gives 0, 0x80 gives 1 and 0x01
			/// gives 2. A combined 0x00 returns -1.
			/// </summary>
			private static int X7C_COM5_Voltage_Get()
			{
				// Set GPI4, GPI5, GPI7, GPI8
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM5_DATA_F5;
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
				Thread.Sleep(Delay);
				int VoltageF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				VoltageF9 &= COM5_DATA_F9;
				Voltage = Voltage | VoltageF9;
				switch (Voltage)
				{
					case COM5_0V:
						return (0);
					case COM5_5V:
						return (1);
					case COM5_12V:
						return (2);
				}

				return (-1);
			}

			/// <summary>
			/// Uses the two-register sequence with a reselect before each write. A 12 V request
			/// keeps bit 0 of 0xf5 set and clears bit 7 of 0xf9, so the readback is 0x01 and
			/// returns 2.
			/// </summary>
			private static int X7C_COM5_Voltage(int Voltage)
			{
				// Set GPI4, GPI5, GPI7, GPI8
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM5_MASK_F5;
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
				Thread.Sleep(Delay);
				int DataF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				DataF9 &= COM5_MASK_F9;
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, Data | COM5_0V_F5);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_0V_F9);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, Data | COM5_5V_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_5V_F9);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, Data | COM5_12V_F5);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
						Thread.Sleep(Delay);
						XPORTIO.GPIO.Write(0x2f, DataF9 | COM5_12V_F9);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F5);
				Thread.Sleep(Delay);
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM5_DATA_F5;
				XPORTIO.GPIO.Write(0x2e, COM5_Port_F9);
				Thread.Sleep(Delay);
				DataF9 = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				DataF9 &= COM5_DATA_F9;

				Data = Data | DataF9;
				switch (Data)
				{
					case COM5_0V:
						return (0);
					case COM5_5V:
						return (1);
					case COM5_12V:
						return (2);
				}

				return (-1);
			}

			/// <summary>
			/// Enum wrapper for COM6 inside COM. Unlisted values return -1.
			/// </summary>
			public static int X7C_COM6_Voltage(COMV Voltage)
			{
				int Result = -1;
				switch (Voltage)
				{
					case COMV._RI:
						Result = X7C_COM6_Voltage(0);
						break;
					case COMV._5V:
						Result = X7C_COM6_Voltage(1);
						break;
					case COMV._12V:
						Result = X7C_COM6_Voltage(2);
						break;
				}

				return (Result);
			}

			/// <summary>
			/// Selects 0xf9 and keeps bits 1 and 7, where 0x82 gives 0, 0x80 gives 1 and 0x02 gives
			/// 2. A masked 0x00 is returned raw.
			/// </summary>
			private static int X7C_COM6_Voltage_Get()
			{
				// Set GPI5
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Get Voltage
				XPORTIO.GPIO.Write(0x2e, COM6_Port);
				Thread.Sleep(Delay);
				int Voltage = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Voltage &= COM6_DATA;
				switch (Voltage)
				{
					case COM6_0V:
						return (0);
					case COM6_5V:
						return (1);
					case COM6_12V:
						return (2);
					case 0x81:
						break;
				}

				return (Voltage);
			}

			/// <summary>
			/// Keeps every bit of 0xf9 except 1 and 7, forces both set for 0 V, then leaves only
			/// bit 7 for 5 V or only bit 1 for 12 V. The final read relies on 0xf9 still being
			/// selected.
			/// </summary>
			private static int X7C_COM6_Voltage(int Voltage)
			{
				// Set GPI5
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x87);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2e, 0x07);
				Thread.Sleep(Delay);
				XPORTIO.GPIO.Write(0x2f, 0x07);
				Thread.Sleep(Delay);

				// Set Voltage
				XPORTIO.GPIO.Write(0x2e, COM6_Port);
				Thread.Sleep(Delay);
				int Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM6_MASK;
				XPORTIO.GPIO.Write(0x2f, Data | COM6_0V);
				Thread.Sleep(Delay);

				switch (Voltage)
				{
					case 0x01:
						XPORTIO.GPIO.Write(0x2f, Data | COM6_5V);
						Thread.Sleep(Delay);
						break;
					case 0x02:
						XPORTIO.GPIO.Write(0x2f, Data | COM6_12V);
						Thread.Sleep(Delay);
						break;
				}

				// Get Voltage
				Data = XPORTIO.GPIO.Read(0x2f);
				Thread.Sleep(Delay);
				Data &= COM6_DATA;
				switch (Data)
				{
					case COM6_0V:
						return (0);
					case COM6_5V:
						return (1);
					case COM6_12V:
						return (2);
					case 0x81:
						break;
				}

				return (Data);
			}
		}

		/// <summary>
		/// The outer enum used by COM_Voltage_Set and the X7C_COMn_Voltage wrappers. Its members
		/// cast to 0, 1 and 2, matching the int level codes.
		/// </summary>
		public enum COMV
		{
			_RI,
			_5V,
			_12V
		};
	}
}
