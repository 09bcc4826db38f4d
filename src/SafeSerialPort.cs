using System;
using System.IO.Ports;

namespace SmartSerial
{
    //We use this class because sometimes we get spurious finalizer errors with the vanilla SerialPort class.
    class SafeSerialPort : SerialPort
    {
        public void Open()
        {
            if (IsOpen) return;
            base.Open();
            GC.SuppressFinalize(BaseStream);
        }

        public void Close()
        {
            if (!IsOpen) return;
            GC.ReRegisterForFinalize(BaseStream);
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }
    }
}
