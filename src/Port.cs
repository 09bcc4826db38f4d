/*
 * Holds a serial port name plus availability and just-added flags, which start as true and false.
 */
namespace SmartSerial
{
    public class Port
    {
        public string Name { get; set; }
        public bool IsAvailable { get; set; } = true;
        public bool JustAdded { get; set; }

        public Port(string portName)
        {
            Name = portName;
        }
    }
}
