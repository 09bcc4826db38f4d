/*
 * Declares an internal callback type that takes one string and returns nothing.
 */
namespace SmartSerial
{
    internal delegate void ReceivedDataDelegate(string data);
}
