/*
 * Pairs each serial-port Parity and StopBits value with the text shown for it, and keeps static
 * tables of the baud rates, data bits, parities and stop bits a user can pick. TPSInstrument takes
 * entry 0 of the parity and stop-bit tables (None, One) as a new profile's defaults.
 */
using System.IO.Ports;

namespace MIRITIA.Communication
{
    public struct COM_Parity
    {
        public string Text;
        public Parity Value;

        public COM_Parity(string text, Parity value)
        {
            Text = text;
            Value = value;
        }
    }

    public struct COM_StopBits
    {
        public string Text;
        public StopBits Value;

        public COM_StopBits(string text, StopBits value)
        {
            Text = text;
            Value = value;
        }
    }

    /// <summary>
    /// Serial settings offered to the user. The first entry of each table is the default.
    /// </summary>
    internal class COM
    {
        static public int[] COM_BaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        static public short[] COM_DataBits = { 7, 8 };
        static public COM_Parity[] COM_Parity = { new COM_Parity("None", Parity.None), new COM_Parity("Odd", Parity.Odd), new COM_Parity("Even", Parity.Even), new COM_Parity("Mark", Parity.Mark), new COM_Parity("Space", Parity.Space) };
        /// <summary>
        /// Text "1.5" stands for StopBits.OnePointFive, so it is the chosen entry's Value, not its
        /// Text, that is meant for the port.
        /// </summary>
        static public COM_StopBits[] COM_StopBits = { new COM_StopBits("1", StopBits.One), new COM_StopBits("1.5", StopBits.OnePointFive), new COM_StopBits("2", StopBits.Two) };
    }
}
