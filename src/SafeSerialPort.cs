using System;
using System.IO.Ports;
using System.Threading;

namespace SmartSerial
{
    //We use this class because sometimes we get spurious finalizer errors with the vanilla SerialPort class.
    //Mono never raises DataReceived, so there the port is polled and the handlers are called from a worker thread.
    class SafeSerialPort : SerialPort
    {
        private SerialDataReceivedEventHandler dataReceived;

        public new event SerialDataReceivedEventHandler DataReceived
        {
            // Handlers are kept locally too, so the Mono polling thread can invoke them.
            add { base.DataReceived += value; dataReceived += value; }
            remove { base.DataReceived -= value; dataReceived -= value; }
        }

        /// <summary>
        /// This hides SerialPort.Open, so calls through a SerialPort reference skip it.
        /// </summary>
        public void Open()
        {
            if (IsOpen) return;
            base.Open();
            // Paired with the re-registration in Close.
            GC.SuppressFinalize(BaseStream);
            // Background thread, so polling never keeps the process alive.
            if (Type.GetType("Mono.Runtime") != null) new Thread(PollReceivedData) {IsBackground = true}.Start();
        }

        private void PollReceivedData()
        {
            try
            {
                while (IsOpen)
                {
                    // Polled calls pass null event args.
                    if (BytesToRead > 0) dataReceived?.Invoke(this, null);
                    Thread.Sleep(20);
                }
            }
            catch (Exception)
            {
                // The port was closed or went away.
            }
        }

        public void Close()
        {
            if (!IsOpen) return;
            // Restores finalization before the stream is closed.
            GC.ReRegisterForFinalize(BaseStream);
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Exceptions from closing the port are swallowed here.
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }
    }
}
