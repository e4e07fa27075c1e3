namespace ALBEVAN
{
    /// <summary>
    /// Values match the port numbers taken by EC.COMVoltage and COMVoltageString.
    /// </summary>
    public enum enumPort
    {
        COM1 = 0x01,
        COM2 = 0x02,
        COM3 = 0x03,
        COM4 = 0x04,
        COM5 = 0x05,
        COM6 = 0x06
    }
}
