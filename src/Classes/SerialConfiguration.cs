/*
 * Stores serial port settings, with defaults of 115200 baud, 8 data bits, one stop bit, no parity,
 * RTS on and auto-connect on. Stop bits and parity are held as enum names in strings. Read-only
 * properties turn these back into System.IO.Ports values or into a one-line summary for display.
 */
using System;
using System.IO.Ports;

namespace SmartSerial.Classes
{
    [Serializable()]
    public class SerialConfiguration
    {
        public int BaudRate { get; set; } = 115200;
        public int DataBits { get; set; } = 8;
        /// <summary>
        /// Kept as the enum name string, which StopBitValue maps back to the enum.
        /// </summary>
        public string StopBits { get; set; } = System.IO.Ports.StopBits.One.ToString();
        public string Parity { get; set; } = System.IO.Ports.Parity.None.ToString();
        public bool DtrEnable { get; set; }
        public bool AutoConnect { get; set; } = true;
        public bool RtsEnable { get; set; } = true;

        public StopBits StopBitValue
        {
            get
            {
                // Matching is exact and case-sensitive, so "one" is not recognised.
                switch(StopBits)
                {
                    case "None":
                        return System.IO.Ports.StopBits.None;
                    case "One":
                        return System.IO.Ports.StopBits.One;
                    case "OnePointFive":
                        return System.IO.Ports.StopBits.OnePointFive;
                    case "Two":
                        return System.IO.Ports.StopBits.Two;
                    // Any unrecognised name, including null, yields StopBits.None.
                    default:
                        return System.IO.Ports.StopBits.None;
                }
            }
        }

        public Parity ParityValue
        {
            get
            {
                switch (Parity)
                {
                    case "None":
                        return System.IO.Ports.Parity.None;
                    case "Even":
                        return System.IO.Ports.Parity.Even;
                    case "Mark":
                        return System.IO.Ports.Parity.Mark;
                    case "Odd":
                        return System.IO.Ports.Parity.Odd;
                    case "Space":
                        return System.IO.Ports.Parity.Space;
                    // Unrecognised names, including null, fall back to Parity.None, the same
                    // result as the explicit "None" case.
                    default:
                        return System.IO.Ports.Parity.None;
                }
            }
        }

        public string SettingSummary
        {
            get
            {
                // Each optional flag is appended only when true; the defaults give "Bps:115200
                // Parity:None Bits:8 Stop:One RTS AutoConnect".
                return String.Format("Bps:{0} Parity:{1} Bits:{2} Stop:{3}{4}{5}{6}",
                    this.BaudRate, this.Parity, this.DataBits, this.StopBits, this.DtrEnable ? " DTR":"",this.RtsEnable ? " RTS" : "",this.AutoConnect ? " AutoConnect" : "");
            }
        }

        public SerialConfiguration()
        {
        }
    }
}
