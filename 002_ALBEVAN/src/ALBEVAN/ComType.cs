namespace ALBEVAN
{
    /// <summary>
    /// All is 0, the default value of a ComType field.
    /// </summary>
    public enum ComType : int
    {
        /// <summary>Provides a connection with all ports.</summary>
        All = 0,

        /// <summary>Provides a connection with a communication port that have Com name (COM1, COM2...COM32) and measurable voltage capacity.</summary>
        Standard = 1,

        /// <summary>Provides a connection with a communication port with FTDI Device driver or measurable voltage capacity.</summary>
        FTDI = 2,

        /// <summary>Provides a connection with a communication port with Prolific USB Bridge for serial port COM feature.</summary>
        Prolific = 3,

        /// <summary>Provides a connection with a communication port with Opticon VCP Device driver or measurable voltage capacity.</summary>
        Opticon = 4

    }

    /// <summary>
    /// Each member's value equals its COM port number, so casting COM3 to int gives 3; only ports 1
    /// to 6 can be named.
    /// </summary>
    public enum enumPort : int
    {
        COM1 = 1,
        COM2 = 2,
        COM3 = 3,
        COM4 = 4,
        COM5 = 5,
        COM6 = 6
    }

    /// <summary>
    /// Unknow is -1 so it stays apart from the measured levels, which count up from 0.
    /// </summary>
    internal enum enumVoltage : int
    {
        V0 = 0,
        V5 = 1,
        V12 = 2,
        Unknow = -1
    }
}
