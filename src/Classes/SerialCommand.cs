/*
 * Holds one serial command: its creation time, its text, its terminator and a display string in
 * which the terminator appears as a visible marker.
 */
using System;

namespace SmartSerial.Classes
{
    [Serializable()]
    public class SerialCommand
    {
        public DateTime Time { get; set; }
        public string Text { get; set; }
        public string Termination { get; set; }
        public string DisplayText { get; set; }

        public SerialCommand() { }

        public SerialCommand(string text, string termination)
        {
            this.Time = DateTime.Now;
            this.Text = text;
            this.Termination = termination ?? "";

            string terminationDisplay = Termination;
            if(Termination != "")
            {
                // CRLF is replaced before a lone CR so that its CR is not rewritten on its own;
                // "AT" with "\r\n" displays as "AT+CRLF".
                terminationDisplay = terminationDisplay.Replace("\r\n", "+CRLF");
                terminationDisplay = terminationDisplay.Replace("\r", "+LF");
            }

            this.DisplayText = this.Text + terminationDisplay;
        }
    }
}
