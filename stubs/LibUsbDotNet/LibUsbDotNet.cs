// Stand-in for LibUsbDotNet, which no registry here serves: only what SmartSerial uses. Its device
// notifier does the real work: it watches the machine's device nodes in /dev and reports each node
// that appears or goes, on the UI thread that opened it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LibUsbDotNet.DeviceNotify.Info;

namespace LibUsbDotNet
{
    public abstract class UsbDevice
    {
    }
}

namespace LibUsbDotNet.Main
{
    public class UsbDeviceFinder
    {
        public int Vid { get; }
        public int Pid { get; }

        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }
    }
}

namespace LibUsbDotNet.DeviceNotify.Info
{
    /// <summary>
    /// The device node that an event is about, such as /dev/ttyUSB0.
    /// </summary>
    public class PortNotifyInfo
    {
        public string Name { get; internal set; }
    }
}

namespace LibUsbDotNet.DeviceNotify
{
    public enum EventType
    {
        DeviceArrival,
        DeviceRemoveComplete
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        public EventType EventType { get; internal set; }
        public PortNotifyInfo Port { get; internal set; }
    }

    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }

    public static class DeviceNotifier
    {
        public static IDeviceNotifier OpenDeviceNotifier() => new DeviceNodeNotifier("/dev");
    }

    /// <summary>
    /// Compares the entries of a folder of device nodes every half second. The timer is a Windows
    /// Forms timer, so the events are raised on the thread that opened the notifier.
    /// </summary>
    internal class DeviceNodeNotifier : IDeviceNotifier
    {
        private readonly string folder;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer {Interval = 500};
        private HashSet<string> nodes;

        public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;

        public DeviceNodeNotifier(string folder)
        {
            this.folder = folder;
            nodes = ReadNodes();
            timer.Tick += (sender, e) => Poll();
            timer.Start();
        }

        private HashSet<string> ReadNodes()
        {
            try
            {
                return new HashSet<string>(Directory.GetFiles(folder));
            }
            catch (Exception)
            {
                return new HashSet<string>();
            }
        }

        private void Poll()
        {
            // Nothing is reported once the program's windows are gone, as a window's message loop would not.
            if (!System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(x => x.IsHandleCreated)) return;
            var current = ReadNodes();
            var gone = nodes.Where(x => !current.Contains(x)).ToList();
            var added = current.Where(x => !nodes.Contains(x)).ToList();
            nodes = current;
            foreach (var node in gone) Raise(EventType.DeviceRemoveComplete, node);
            foreach (var node in added) Raise(EventType.DeviceArrival, node);
        }

        private void Raise(EventType eventType, string node)
        {
            OnDeviceNotify?.Invoke(this, new DeviceNotifyEventArgs {EventType = eventType, Port = new PortNotifyInfo {Name = node}});
        }
    }
}
