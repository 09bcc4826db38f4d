using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartSerial.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartSerial.Tests
{
    /// <summary>
    /// An app-data folder of the test's own, set into Program's fields the way Program names its files.
    /// </summary>
    internal sealed class AppDataFolder : IDisposable
    {
        public AppDataFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SmartSerialTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Program.LocalAppDataPath = Path;
            Program.ProgramConfigurationFile = Path + "\\Program.config";
            Program.PersistenceDirectoryPath = Path + "\\Persistence";
            Program.SerialHistoryFile = Path + "\\SerialHistory.txt";
            Program.SerialCommandsFile = Path + "\\Default.SerialCommands";
            Program.SerialConfigurationFile = Path + "\\Default.SerialConfig";
            Program.ProgramConfiguration = new ProgramConfiguration();
            Program.SerialConfiguration = new SerialConfiguration();
        }

        public string Path { get; }

        public string this[string name] => System.IO.Path.Combine(Path, name);

        public void Dispose()
        {
            if (Directory.Exists(Path)) Directory.Delete(Path, true);
        }
    }

    /// <summary>
    /// Runs the program's forms on a UI thread of their own, as Program.Main does, and lets a test act
    /// on them as a user would.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private static readonly Mutex programMutex = (Mutex) typeof(Program).GetField("mutex", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        private readonly Thread thread;

        private Ui(ThreadStart run)
        {
            thread = new Thread(run) {IsBackground = true};
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public StartForm Form { get; private set; }
        public bool HasEnded => thread.Join(0);

        /// <summary>StartForm as Program.Main creates and runs it.</summary>
        public static Ui Start() => new Ui(() => Application.Run(new StartForm())).WaitForStartForm();

        /// <summary>Program.Main itself, with these arguments; the mutex it takes is given back when it ends.</summary>
        public static Ui Main(params string[] args)
        {
            var main = typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            return new Ui(() =>
            {
                main.Invoke(null, new object[] {args});
                try
                {
                    programMutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                    // Main did not get the mutex.
                }
            });
        }

        public static Mutex ProgramMutex => programMutex;

        public Ui WaitForStartForm()
        {
            Form = WaitFor<StartForm>();
            // Form_Load sets the program info link last of all.
            WaitUntil(() => Invoke(() => Find<Control>("ProgramInfoHyperlink").Text != "Program Version"));
            return this;
        }

        public static T WaitFor<T>(Func<T, bool> match = null) where T : Form
        {
            T form = null;
            WaitUntil(() => (form = OpenForms<T>().FirstOrDefault(x => x.IsHandleCreated && (match == null || match(x)))) != null, 20, "No " + typeof(T).Name + " opened");
            return form;
        }

        /// <summary>A modal form once it is shown and its modal loop runs.</summary>
        public static T WaitForDialog<T>(Func<T, bool> match = null) where T : Form
        {
            var dialog = WaitFor<T>(x => x.Visible && (match == null || match(x)));
            Thread.Sleep(500);
            return dialog;
        }

        public static T[] OpenForms<T>() where T : Form
        {
            try
            {
                return Application.OpenForms.OfType<T>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new T[0];
            }
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 20, string failure = "The condition never held")
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.Elapsed.TotalSeconds > seconds) throw new TimeoutException(failure);
                Thread.Sleep(50);
            }
        }

        public T Invoke<T>(Func<T> func) => (T) Form.Invoke(func);
        public void Invoke(Action action) => Form.Invoke(action);
        /// <summary>Runs an action on the UI thread without waiting; the event is set when it has returned.</summary>
        public ManualResetEventSlim Post(Action action)
        {
            var done = new ManualResetEventSlim();
            Form.BeginInvoke((Action) (() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    done.Set();
                }
            }));
            return done;
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T) parent.Controls.Find(name, true).Single();
        public T Find<T>(string name) where T : Control => Find<T>(Form, name);

        public string Title => Invoke(() => Form.Text);
        public string DataWindow => Invoke(() => Find<Control>("SerialDataTextBox").Text);
        public SerialCommand[] HistoryList => Invoke(() => Find<ListBox>("RecentCommandsListBox").Items.Cast<SerialCommand>().ToArray());

        /// <summary>Raises a control's event the way Windows Forms does, through its protected On... method.</summary>
        public static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] {e.GetType()}, null).Invoke(control, new object[] {e});

        /// <summary>Holds or lets go of Shift and Ctrl in Mono's keyboard state, which Control.ModifierKeys reads.</summary>
        public static void HoldKeys(Keys keys)
        {
            var x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            var keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var keyStates = (byte[]) keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            keyStates[0x10] = (byte) ((keys & Keys.Shift) != 0 ? 0x80 : 0);
            keyStates[0x11] = (byte) ((keys & Keys.Control) != 0 ? 0x80 : 0);
        }

        /// <summary>The text of the modal box with this caption, which closes by itself after 5 s.</summary>
        public static string ReadMessageBox(string caption)
        {
            var box = WaitFor<Form>(x => x.Text == caption);
            var text = (string) box.Invoke((Func<string>) (() => AllText(box)));
            WaitUntil(() => !OpenForms<Form>().Contains(box), 10);
            return text;
        }

        /// <summary>Chooses a file in Mono's file dialog with this caption, as a user types its path and clicks Save or Open.</summary>
        public static void ChooseFile(string caption, string path)
        {
            var dialog = WaitForDialog<Form>(x => x.Text == caption);
            dialog.Invoke((Action) (() =>
            {
                dialog.Controls.OfType<ComboBox>().Last(x => x.GetType() == typeof(ComboBox)).Text = path;
                dialog.Controls.OfType<Button>().Single(x => x.Text == "Save" || x.Text == "Open").PerformClick();
            }));
        }

        /// <summary>Clicks an item of a control's context menu.</summary>
        public ManualResetEventSlim ClickMenuItem(string controlName, string itemName) => Post(() => Find<Control>(controlName).ContextMenuStrip.Items[itemName].PerformClick());

        public static string AllText(Control control) => control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(AllText));

        public void Close() => Assert.True(Ended(), "The UI thread did not end: " + string.Join(", ", OpenForms<Form>().Select(x => x.Text)));

        public void Dispose()
        {
            HoldKeys(Keys.None);
            Ended();
        }

        /// <summary>
        /// Closes the form, and first any dialog that a failed test left open; then waits for the UI
        /// thread, and lets the finalizers of the closed forms' drawing objects run now, not beside the
        /// next form's drawing.
        /// </summary>
        private bool Ended()
        {
            try
            {
                if (Form != null && !Form.IsDisposed) Invoke(() => OpenForms<Form>().Where(x => x != Form).ToList().ForEach(x => x.Close()));
                if (Form != null && !Form.IsDisposed) Invoke(() => Form.Close());
            }
            catch (Exception)
            {
                // Already closed.
            }

            var ended = thread.Join(TimeSpan.FromSeconds(20));
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return ended;
        }
    }

    /// <summary>
    /// A serial device of the test's own, as stubs/serial-device.sh makes it: a pty linked as
    /// /dev/ttyUSB&lt;number&gt; that echoes what it is sent. Dispose unplugs it.
    /// </summary>
    internal sealed class SerialDevice : IDisposable
    {
        private readonly Process socat;

        public SerialDevice(int number)
        {
            Name = "/dev/ttyUSB" + number;
            if (File.Exists(Name)) throw new InvalidOperationException(Name + " is in use");
            socat = Process.Start(new ProcessStartInfo("socat", $"PTY,link={Name},raw,echo=0 EXEC:cat,pty,raw,echo=0") {UseShellExecute = false});
            Ui.WaitUntil(() => File.Exists(Name));
        }

        public string Name { get; }

        public void Dispose()
        {
            if (!socat.HasExited) Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(5000);
            Ui.WaitUntil(() => !File.Exists(Name));
        }
    }
}
