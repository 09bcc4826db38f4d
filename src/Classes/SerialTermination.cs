/*
 * Terminator strings a command can end with: none, LF or CRLF.
 */
namespace SmartSerial.Classes
{
    public class SerialTermination
    {
        public const string None = "";
        public const string Lf = "\n";
        public const string CrLf = "\r\n";
    }
}
