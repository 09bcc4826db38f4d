/*
 * Runs a serial terminal window. The user picks a port from a list built from
 * SerialPort.GetPortNames, connects with the settings in Program.SerialConfiguration, and types
 * commands that are written with a chosen line ending. Status lines, sent commands and received
 * chunks are appended both to Program.SerialHistoryFile and to the read-only data box, so file and
 * box stay in step. Sent commands are kept in SerialCommands, newest first, saved after each
 * change and bound to the history list. USB notices rebuild portList and can disconnect or
 * auto-connect. UpdateConnectionControls derives the title, button and enabled states from
 * selectedPort and isConnected, so it runs after each change to them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alphaleonis.Win32.Filesystem;
using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using File = Alphaleonis.Win32.Filesystem.File;
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.DeviceNotify.Info;
using LibUsbDotNet.Main;
using SmartSerial.Classes;
using Directory = Alphaleonis.Win32.Filesystem.Directory;
using SmartSerial.Forms;

namespace SmartSerial
{
    public partial class StartForm : XtraForm
    {
    public UsbDevice MyUsbDevice;
    public UsbDeviceFinder MyUsbFinder = new UsbDeviceFinder(0x9226, 0x1B4F);
    /// <summary>
    /// Opened when the form is created. The constructor subscribes OnDeviceNotifyEvent, and
    /// ConnectToSerialPort unsubscribes before subscribing again, so the handler stays attached
    /// exactly once.
    /// </summary>
    public IDeviceNotifier UsbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
    /// <summary>
    /// Wraps DisplayReceivedData so OnSerialDataReceived can pass each chunk to BeginInvoke and
    /// have it run on the UI thread.
    /// </summary>
    private readonly ReceivedDataDelegate receivedDataDelegate;
    /// <summary>
    /// Command history, sorted by Time with the newest first after every send or import. Several
    /// handlers replace the list with a new object instead of editing it, so the list box
    /// DataSource is reassigned after each replacement.
    /// </summary>
    public List<SerialCommand> SerialCommands = new List<SerialCommand>();
    /// <summary>
    /// Null until the first connect. After a disconnect or a failed connect it still refers to the
    /// closed or disposed port, so the code checks IsOpen rather than null to tell whether a link
    /// is up.
    /// </summary>
    private SafeSerialPort serialPort;
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    /// <summary>
    /// Every port seen since start, with IsAvailable and JustAdded flags that RefreshPortList
    /// resets and sets. Entries leave this list only when OnDeviceNotifyEvent removes them.
    /// </summary>
    private List<Port> portList = new List<Port>();
    /// <summary>
    /// An empty string means no port is chosen, and UpdateConnectionControls then disables the
    /// connect button.
    /// </summary>
    private string selectedPort = "";
    /// <summary>
    /// ConnectButton text colours: green when it will connect, red when it will disconnect, gray
    /// when no port is chosen.
    /// </summary>
    private static readonly Color greenColor = ColorTranslator.FromHtml("#58B400");
    private static readonly Color redColor = ColorTranslator.FromHtml("#BB0000");
    private static readonly Color grayColor = ColorTranslator.FromHtml("#666666");
    private string receivedData = "";
    /// <summary>
    /// Set by ConnectToSerialPort and ConnectButton_Click and cleared on device removal. While it
    /// is true, command entry is enabled and port choice and configuration are locked.
    /// </summary>
    private bool isConnected;

    public StartForm()
        {
            InitializeComponent();

            //Load User Settings
            var persistenceFileInfo = new FileInfo(Program.PersistenceDirectoryPath + @"\StartForm.xml");
            // CreateDirectory does nothing if the folder already exists. Together with the empty
            // file created on the next line, this ensures the persistence behaviour finds a file
            // at its path.
            Directory.CreateDirectory(persistenceFileInfo.DirectoryName!);
            if (!persistenceFileInfo.Exists) File.Create(persistenceFileInfo.FullName).Dispose();
            // The behaviour saves and restores the form layout in StartForm.xml, child layouts
            // included.
            StartFormBehaviourManager.Attach<DevExpress.Utils.Behaviors.Common.PersistenceBehavior>(this, behaviour =>
            {
                behaviour.Properties.Storage = DevExpress.Utils.Behaviors.Common.Storage.File;
                behaviour.Properties.Path = persistenceFileInfo.FullName;
                behaviour.Properties.StoreChildLayouts = DefaultBoolean.True;
            });

            receivedDataDelegate = DisplayReceivedData;
            UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;
        }

        //General
        private void Form_Load(object sender, EventArgs e)
        {
            //Startup History Message
            UpdateSerialDataText("-----------------------\r\nProgram started\r\n-----------------------\r\n\r\n");

            //Load most recent Serial Configuration
            var defaultConfigFilePath = Program.LocalAppDataPath + @"\Default.SerialConfig";
            // The file in Program.SerialConfigurationFile is tried first, but only when it exists
            // and differs from the default file. If it fails to load, Default.SerialConfig is
            // tried, so a bad file falls back to the default instead of keeping whatever
            // Program.SerialConfiguration held before.
            if (File.Exists(Program.SerialConfigurationFile) && Program.SerialConfigurationFile != defaultConfigFilePath)
            {
                if (!LoadSerialConfiguration(Program.SerialConfigurationFile) && File.Exists(defaultConfigFilePath)) LoadSerialConfiguration(defaultConfigFilePath);
            }
            else
            {
                if (File.Exists(defaultConfigFilePath)) LoadSerialConfiguration(defaultConfigFilePath);
            }
            {
                // The command list uses the same precedence: Program.SerialCommandsFile first,
                // then Default.SerialCommands.
                var defaultCommandsFilePath = Program.LocalAppDataPath + @"\Default.SerialCommands";
                if (File.Exists(Program.SerialCommandsFile) && Program.SerialCommandsFile != defaultCommandsFilePath)
                {
                    if (!LoadSerialCommands(Program.SerialCommandsFile) && File.Exists(defaultCommandsFilePath)) LoadSerialCommands(defaultCommandsFilePath);
                }
                else
                {
                    if (File.Exists(defaultCommandsFilePath)) LoadSerialCommands(defaultCommandsFilePath);
                }
            }

            //Setup command history control
            RecentCommandsListBox.DataSource = SerialCommands;
            // LoadSerialCommands may have replaced SerialCommands with a new list, so the box is
            // bound here to the current object.
            RecentCommandsListBox.DisplayMember = "DisplayText";
            RecentCommandsListBox.ValueMember = "Text";

            //Grab COM ports and setup dropdown
            RefreshPortList();
            // RefreshPortList runs first so that portList holds every current port, each logged as
            // available, before the combo box is filled from it.
            UpdatePortComboBox();

            //Update control status
            UpdateConnectionControls();

            //Show the history file, which already holds the lines written above, once
            var previousSerialHistory = File.ReadAllText(Program.SerialHistoryFile);
            SerialDataTextBox.Text = previousSerialHistory;

            ProgramInfoHyperlink.Text = Program.ProgramConfiguration.GetProgramInfoString();

            //Refresh user interface
            BeginInvoke((MethodInvoker) ScrollSerialDataTextBox);
        }

        /// <summary>
        /// Logs a disconnect only if the port is still open, then closes it and appends the closing
        /// banner. This way the history file ends each session with that banner.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (serialPort is {IsOpen: true}) UpdateSerialDataText($@"
<Disconnected from {selectedPort}>
");
            //Cleanly close serial port
            serialPort?.Close();

            UpdateSerialDataText("\r\n-----------------------\r\nProgram closed\r\n-----------------------\r\n\r\n");

        }

        //Serial Data Window
        private void ClearHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deleting the file is enough to start over, because the next UpdateSerialDataText
            // recreates it through AppendAllText. If Delete throws, the box keeps its text and the
            // error is appended to both box and file.
            try
            {
                File.Delete(Program.SerialHistoryFile);
                SerialDataTextBox.Text = "";
            }
            catch (Exception exception)
            {
                var errorMessage = "Failed to delete serial history:\r\n" + exception.Message + "\r\n\r\nStack Trace:\r\n" + exception.StackTrace + "\r\n";
                Console.WriteLine(errorMessage);
                UpdateSerialDataText(errorMessage);
            }
        }

        /// <summary>
        /// Copies the history file over any file of the chosen name, opens the folder, and shows a
        /// note that closes itself after 5000 ms. If no history file exists, for example right
        /// after Clear data, Copy throws and the error is logged instead.
        /// </summary>
        private void ExportHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                FileName = @"Exported Commands",
                AddExtension = true,
                DefaultExt = ".txt"
            };
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                var fileInfo = new FileInfo(saveDialog.FileName);
                try
                {
                    File.Copy(Program.SerialHistoryFile, fileInfo.FullName, true);
                    Program.ShellOpen(fileInfo.DirectoryName!);
                    var msg = new XtraMessageBoxArgs
                    {
                        Caption = "Serial Data",
                        Text =
                            "The current serial data was saved to a file and a new explorer window will open in the saved file location.",
                        Buttons = new DialogResult[] {DialogResult.OK},
                        AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                    };
                    XtraMessageBox.Show(msg).ToString();
                }
                catch (Exception exception)
                {
                    var errorMessage =
                        "Failed to copy serial history:\r\n" + exception.Message + "\r\n\r\nStack Trace:\r\n" +
                        exception.StackTrace + "\r\n";
                    Console.WriteLine(errorMessage);
                    UpdateSerialDataText(errorMessage);
                }
            }
        }

        //Connect Window
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // The disconnect path closes and then disposes the port. The connect path needs a
            // chosen port, so with selectedPort empty nothing happens and isConnected stays false.
            if (isConnected)
            {
                serialPort?.Close();
                serialPort?.Dispose();
                UpdateSerialDataText($@"
<Disconnected from {selectedPort}>
");
            }
            else
            {
                if (selectedPort != "") ConnectToSerialPort();
            }

            // Derived from the port itself rather than from the branch that ran. A failed open
            // gives false, and so does a null port, because the pattern does not match null.
            isConnected = serialPort is {IsOpen: true};
            UpdateConnectionControls();
            if (isConnected)
            {
                CommandTextBox.Focus();
                CommandTextBox.SelectionStart = CommandTextBox.Text.Length;
                CommandTextBox.SelectionLength = 0;
            }
        }

        private void SerialPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text, as when code clears the box or its items are rebuilt, keeps the previous
            // selectedPort.
            if (!string.IsNullOrEmpty(SerialPortComboBox.Text))
            {
                selectedPort = SerialPortComboBox.Text;
                SerialPortComboBox.Enabled = !isConnected;
            }

            UpdateConnectionControls();
        }

        //Command Window

        private void CommandTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box is ignored. Plain Enter appends \r\n, Shift+Enter appends
            // nothing and Ctrl+Enter appends \r. Any other combination, such as Ctrl+Shift,
            // matches neither test and keeps \r\n. Example: typing AT and pressing Ctrl+Enter
            // writes "AT\r".
            if (CommandTextBox.Text.Length > 0 && e.KeyCode == Keys.Return)
            {
                var termination = "\r\n";
                if (e.Modifiers == Keys.Shift) termination = "";
                else if (e.Modifiers == Keys.Control) termination = "\r";
                var newCommand = new SerialCommand(CommandTextBox.Text, termination);
                SendCommand(newCommand);
                CommandTextBox.Text = "";
                // Marking the key handled and suppressing it keeps Enter from reaching the editor
                // itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        //Command History Window
        private void ImportListStripMenuItem_Click(object sender, EventArgs e)
        {
            // Merges a saved list into the current one. A command whose DisplayText is already
            // present only takes the imported Time; the others are appended. The result is sorted
            // newest first, saved to Program.SerialCommandsFile and rebound.
            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                AddExtension = true,
                DefaultExt = ".SerialCommands",
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {

                var fileInfo = new FileInfo(openFileDialog.FileName);
                List<SerialCommand> importedSerialHistoryList;
                try
                {
                    importedSerialHistoryList = Program.DeserializeDataFromFile<List<SerialCommand>>(fileInfo.FullName);
                }
                catch (Exception exception)
                {
                    // A file that cannot be read leaves the list as it is.
                    Console.WriteLine(exception);
                    var msg = new XtraMessageBoxArgs
                    {
                        Caption = "Oops...",
                        Text = "The command list file you used cannot be read successfully.",
                        Buttons = new DialogResult[] {DialogResult.OK},
                        AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                    };
                    XtraMessageBox.Show(msg);
                    return;
                }
                // Example: the current list [A at 10:00] merged with the imported [A at 11:00, B
                // at 09:00] gives [A at 11:00, B at 09:00].
                foreach (var command in importedSerialHistoryList)
                {
                    var existingCommand = SerialCommands.FirstOrDefault(x => x.DisplayText == command.DisplayText);
                    if (existingCommand != null)
                        existingCommand.Time = command.Time;
                    else
                        SerialCommands.Add(command);
                }
                //Order in descending by time to make newest items appear first
                SerialCommands = SerialCommands.OrderByDescending(x => x.Time).ToList();
                Program.SerializeDataToFile(SerialCommands, Program.SerialCommandsFile);
                RecentCommandsListBox.DataSource = SerialCommands;
                RecentCommandsListBox.DisplayMember = "DisplayText";
                RecentCommandsListBox.ValueMember = "Text";
            }
        }

        private void DeleteStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks up the selected command, removes it, binds a copy of the list, clears the
            // command box and saves the result.
            var item = (SerialCommand) RecentCommandsListBox.GetItem(RecentCommandsListBox.SelectedIndex);
            var command = SerialCommands.FirstOrDefault(x => x == item);
            if (command != null)
            {
                SerialCommands.Remove(command);
                RecentCommandsListBox.DataSource = SerialCommands = SerialCommands.ToList();
                CommandTextBox.Text = "";
                Program.SerializeDataToFile(SerialCommands, Program.SerialCommandsFile);
            }
        }

        /// <summary>
        /// Overwrites Program.SerialCommandsFile with an empty list, so the deletion persists
        /// across restarts.
        /// </summary>
        private void DeleteAllStripMenuItem_Click(object sender, EventArgs e)
        {
            SerialCommands = new List<SerialCommand>();
            Program.SerializeDataToFile(SerialCommands, Program.SerialCommandsFile);
            RecentCommandsListBox.DataSource = SerialCommands;
        }

        /// <summary>
        /// Writes the list to the chosen file without changing Program.SerialCommandsFile, so later
        /// saves still go to the current file.
        /// </summary>
        private void ExportListStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                FileName = @"Exported Commands",
                AddExtension = true,
                DefaultExt = ".SerialCommands"
            };
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                var fileInfo = new FileInfo(saveDialog.FileName);
                Program.SerializeDataToFile(SerialCommands, saveDialog.FileName);
                Program.ShellOpen(fileInfo.DirectoryName!);
                var msg = new XtraMessageBoxArgs
                {
                    Caption = "Serial Commands",
                    Text =
                        "The current list of commands was saved to a file and a new explorer window will open in the saved file location.",
                    Buttons = new DialogResult[] {DialogResult.OK},
                    AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                };
                XtraMessageBox.Show(msg).ToString();
            }
        }

        /// <summary>
        /// Switches the working command file. Program.SerialCommandsFile is set before loading, so
        /// later saves go to the chosen file whether or not the load succeeds. The list box is
        /// rebound only when the load succeeds.
        /// </summary>
        private void OpenListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                AddExtension = true,
                DefaultExt = ".SerialCommands",
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var file = openFileDialog.FileName;
                Program.SerialCommandsFile = file;
                if (LoadSerialCommands(file))
                {
                    RecentCommandsListBox.DataSource = SerialCommands;
                    RecentCommandsListBox.DisplayMember = "DisplayText";
                    RecentCommandsListBox.ValueMember = "Text";
                }
            }
        }

        //Application Info
        private void ProgramInfoHyperlink_Click(object sender, EventArgs e)
        {
            var aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        //Serial Configuration Window (Changing Serial Port Settings)
        private void ConfigurationButton_MouseClick(object sender, MouseEventArgs e)
        {
            //If control key is held when clicking the button, open a save file dialog screen
            if (Control.ModifierKeys == Keys.Control)
            {
                // Ctrl+click exports the settings. The suggested name is built from the current
                // values: if they render as 9600, None, 8 and One with DTR on and RTS off, the
                // name is 9600-None-8-One-DTR.
                var saveDialog = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    FileName = $@"{Program.SerialConfiguration.BaudRate}-{Program.SerialConfiguration.Parity}-{Program.SerialConfiguration.DataBits}-{Program.SerialConfiguration.StopBits}{(Program.SerialConfiguration.DtrEnable ? "-DTR" : "")}{(Program.SerialConfiguration.RtsEnable ? "-RTS" : "")}",
                    AddExtension = true,
                    DefaultExt = ".SerialConfig"
                };
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileInfo = new FileInfo(saveDialog.FileName);
                    Program.SerializeDataToFile(Program.SerialConfiguration, saveDialog.FileName);
                    Program.ShellOpen(fileInfo.DirectoryName!);
                    var msg = new XtraMessageBoxArgs
                    {
                        Caption = "Configuration",
                        Text =
                            "The current configuration was saved to a file and a new explorer window will open in the saved file location.",
                        Buttons = new DialogResult[] {DialogResult.OK},
                        AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                    };
                    XtraMessageBox.Show(msg).ToString();
                    return;
                }
            }
            else
            {
                // A plain click opens the settings dialog. On OK, a new SerialConfiguration is
                // built from the dialog's fields and saved to Program.SerialConfigurationFile. The
                // button is disabled while connected, so new settings apply from the next
                // ConnectToSerialPort.
                var configurationForm = new ConfigurationForm();
                if (configurationForm.ShowDialog() == DialogResult.OK)
                {
                    Program.SerialConfiguration = new SerialConfiguration
                    {
                        BaudRate = configurationForm.BaudRate,
                        DataBits = configurationForm.DataBits,
                        StopBits = configurationForm.StopBits,
                        Parity = configurationForm.Parity,
                        AutoConnect = configurationForm.AutoConnect,
                        DtrEnable = configurationForm.DtrEnable,
                        RtsEnable = configurationForm.RtsEnable
                    };
                    Program.SerializeDataToFile(Program.SerialConfiguration, Program.SerialConfigurationFile);
                    UpdateConnectionControls();
                }
            }
        }



        //Tooltips
        private void FormToolTipController_DefaultController_GetActiveObjectInfo(object sender,
            ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Clearing e.Info suppresses every tooltip when help is turned off.
            if (Program.ProgramConfiguration.ShowHelp == false) e.Info = null;
        }

        //Device Notification System
        private void NoDelayTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On removal, RefreshPortList leaves unavailable every known port the OS no longer
        /// reports. Those ports are logged and dropped, and the combo box is rebuilt.
        /// </summary>
        private void OnDeviceNotifyEvent(object sender, DeviceNotifyEventArgs e)
        {
            //Detect removed devices
            if (e.EventType == EventType.DeviceRemoveComplete)
            {
                RefreshPortList();
                var removedPorts = portList.Where(x => x.IsAvailable == false).ToList();
                // The open port, connection state and the selection are touched only when the
                // selected port is one of those removed. Removing any other port only updates the list.
                if (removedPorts.Count(x => x.Name == selectedPort) > 0)
                {
                    // If connected, the port is disposed and the box is cleared. Otherwise the box
                    // is cleared only when it shows the first removed port.
                    if (isConnected)
                    {
                        serialPort?.Dispose();
                        isConnected = false;
                        UpdateSerialDataText($@"
<Disconnected from {selectedPort}>
");
                        SerialPortComboBox.Text = "";
                    }
                    else
                    {
                        if (SerialPortComboBox.Text == removedPorts[0].Name) SerialPortComboBox.Text = "";
                    }

                    // selectedPort is emptied in both cases, which disables the connect button
                    // until another port is chosen.
                    selectedPort = "";
                    UpdateConnectionControls();
                }

                foreach (var port in removedPorts)
                {
                    portList.Remove(port);
                    UpdateSerialDataText($"<{port.Name} removed>\r\n");
                }

                UpdatePortComboBox();
            }

            if (e.EventType == EventType.DeviceArrival)
            {
                //Introduce delay to allow port time to setup on system. Without this the port may be found, but the process of connecting fails
                Thread.Sleep(1000);
                RefreshPortList();
                UpdatePortComboBox();
                // After the delay, RefreshPortList has flagged the new ports as JustAdded, and
                // only the first one found is acted on.
                var newPort = portList.FirstOrDefault(x => x.JustAdded);
                if (newPort != null)
                {
                    // When nothing is connected, the new port is selected and, with AutoConnect
                    // on, opened at once. An existing link is left alone.
                    if (!isConnected)
                    {
                        SerialPortComboBox.Text = newPort.Name;
                        selectedPort = newPort.Name;
                        UpdateConnectionControls();
                        if (Program.SerialConfiguration.AutoConnect)
                        {
                            ConnectToSerialPort();
                            UpdateConnectionControls();
                            CommandTextBox.Focus();
                            CommandTextBox.SelectionStart = CommandTextBox.Text.Length;
                            CommandTextBox.SelectionLength = 0;
                        }
                    }

                    // Cleared so the same port is not treated as new again; RefreshPortList also
                    // clears the flag on its next run.
                    newPort.JustAdded = false;
                }
            }
        }

        //Serial Functionality
        private void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs args)
        {
            // ReadExisting returns whatever is buffered, so one device message may arrive over
            // several calls. Any exception in this body is swallowed, so a failed read produces no
            // message.
            try
            {
                var receivingPort = (SafeSerialPort) sender;
                receivedData = receivingPort.ReadExisting();
                // Every \n becomes \r\n so the box breaks lines. A chunk that already ends in
                // \r\n, such as OK\r\n, becomes OK\r\r\n.
                receivedData = receivedData.Replace("\n", "\r\n");
                // DataReceived is raised on a worker thread, so the box and the history file are
                // updated through BeginInvoke on the UI thread, in step with its own messages.
                BeginInvoke(receivedDataDelegate, receivedData);

                Console.WriteLine(receivedData); //For Debug
                BeginInvoke((MethodInvoker) UpdateConnectionControls);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void RecentCommandsListBox_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the click misses every item.
            var index = ((ListBoxControl) sender).IndexFromPoint(e.Location);
            if (index > -1)
            {

                // Indexes SerialCommands directly, which relies on the box being bound to that
                // same list in the same order.
                var command = SerialCommands[index];
                //CTRL+Click - Populate and Send Command
                if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl+left-click sends at once, which restamps the command and moves it to
                    // the top. Any other click, right-click included, copies the command text into
                    // the box for editing.
                    SendCommand(command);
                    CommandTextBox.Text = "";
                }
                else
                    CommandTextBox.Text = command.Text;
                CommandTextBox.Focus();
                CommandTextBox.SelectionStart = CommandTextBox.Text.Length;
                CommandTextBox.SelectionLength = 0;
            }
        }

        /// <summary>
        /// On success, Program.SerialConfiguration is replaced and the source path is logged. On
        /// failure it keeps its previous value, a self-closing message is shown, and false lets
        /// Form_Load try the default file.
        /// </summary>
        private bool LoadSerialConfiguration(string filePath)
        {
            try
            {
                Program.SerialConfiguration = Program.DeserializeDataFromFile<SerialConfiguration>(filePath);
                UpdateSerialDataText($"Loaded serial configuration from file - {filePath}\r\n");
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                var msg = new XtraMessageBoxArgs
                {
                    Caption = "Oops...",
                    Text =
                        "The configuration file you used cannot be read successfully. Defaulting to last settings if available.",
                    Buttons = new DialogResult[] {DialogResult.OK},
                    AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                };
                XtraMessageBox.Show(msg);
            }

            return false;
        }

        /// <summary>
        /// On success, SerialCommands is replaced with a new list, so callers must rebind the list
        /// box. On failure the old list stays and the method returns false.
        /// </summary>
        private bool LoadSerialCommands(string filePath)
        {
            try
            {
                SerialCommands = Program.DeserializeDataFromFile<List<SerialCommand>>(filePath);
                UpdateSerialDataText($"Loaded serial command history from file - {filePath}\r\n");
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                var msg = new XtraMessageBoxArgs
                {
                    Caption = "Oops...",
                    Text =
                        "The command history file you used cannot be read successfully. Defaulting to last command history if available.",
                    Buttons = new DialogResult[] {DialogResult.OK},
                    AutoCloseOptions = {Delay = 5000, ShowTimerOnDefaultButton = true}
                };
                XtraMessageBox.Show(msg);
            }

            return false;
        }

        /// <summary>
        /// Moving the caret to the end and scrolling to it keeps the newest text in view.
        /// </summary>
        private void ScrollSerialDataTextBox()
        {
            SerialDataTextBox.SelectionStart = SerialDataTextBox.Text.Length;
            SerialDataTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Each message goes to the history file first, then to the box. The scroll is queued with
        /// BeginInvoke so it runs after the append has been processed. The method touches the
        /// control directly, so it needs the UI thread.
        /// </summary>
        private void UpdateSerialDataText(string message)
        {
            File.AppendAllText(Program.SerialHistoryFile, message);
            SerialDataTextBox.MaskBox.AppendText(message);
            BeginInvoke((MethodInvoker) ScrollSerialDataTextBox);
        }

        private void UpdateConnectionControls()
        {
            // For example, the title reads Smart Serial (<summary>) CONNECTED while connected, and
            // the same without the suffix otherwise.
            Text = $"Smart Serial ({Program.SerialConfiguration.SettingSummary}) {(isConnected ? "CONNECTED" : "")}";
            ConnectButton.Text = isConnected ? "Disconnect" : "Connect";
            // Enabled only when a port is chosen. When disabled, gray replaces the red or green
            // colour.
            ConnectButton.Enabled = selectedPort.Length > 0;
            if (ConnectButton.Enabled)
                ConnectButton.ForeColor = isConnected ? redColor : greenColor;
            else
                ConnectButton.ForeColor = grayColor;
            SerialPortComboBox.Enabled = !isConnected;
            CommandTextBox.Enabled = isConnected;
            ConfigurationButton.Enabled = !isConnected;
        }

        /// <summary>
        /// The command is stamped with the current time before sending. It is logged as sent and
        /// joins the history only if Write does not throw; else the failure is logged.
        /// </summary>
        private void SendCommand(SerialCommand command)
        {
            command.Time = DateTime.Now;
            try
            {
                // Writes the text plus its termination, for example AT plus \r\n. If no port has
                // been created, serialPort is null, and the exception lands in the catch like any
                // other failure.
                serialPort.Write(command.Text + command.Termination);
                UpdateSerialDataText($"\r\n<Sent '{command.DisplayText}'>\r\n");
                // Keeps one entry per DisplayText by replacing the old entry. Example: with [B at
                // 10:02, A at 10:01], sending A at 10:05 gives [A at 10:05, B at 10:02].
                var existingCommand = SerialCommands.FirstOrDefault(x => x.DisplayText == command.DisplayText);
                if (existingCommand != null) SerialCommands.Remove(existingCommand);
                SerialCommands.Add(command);
                //Order in descending by time to make newest items appear first
                SerialCommands = SerialCommands.OrderByDescending(x => x.Time).ToList();
                Program.SerializeDataToFile(SerialCommands, Program.SerialCommandsFile);
                // Rebound because the sort produced a new list object.
                RecentCommandsListBox.DataSource = SerialCommands;
                UpdateConnectionControls();
            }
            catch (Exception exception)
            {
                var errorMessage = "Failed to send:\r\n" + exception.Message + "\r\n\r\nStack Trace:\r\n" + exception.StackTrace + "\r\n";
                Console.WriteLine(errorMessage);
                UpdateSerialDataText(errorMessage);
            }
        }

        /// <summary>
        /// Runs on the UI thread through receivedDataDelegate. Like UpdateSerialDataText it appends
        /// to file and box, but it queues no scroll.
        /// </summary>
        private void DisplayReceivedData(string serialData)
        {
            File.AppendAllText(Program.SerialHistoryFile, serialData);
            SerialDataTextBox.MaskBox.AppendText(serialData);
        }

        private void UpdatePortComboBox()
        {
            SerialPortComboBox.Properties.Items.Clear();
            // Names sort as strings, so COM10 comes before COM3.
            portList = portList.OrderBy(x => x.Name).ToList();
            foreach (var port in portList) SerialPortComboBox.Properties.Items.Add(port.Name);
            SerialPortComboBox.Refresh();
        }

        /// <summary>
        /// Marks every known port unavailable and not new, then marks available again each one the
        /// OS reports. Unknown names become new Port entries flagged JustAdded and are logged as
        /// available. At startup every present port is new, so each one is logged once.
        /// </summary>
        private void RefreshPortList()
        {
            foreach (var port in portList)
            {
                port.IsAvailable = false;
                port.JustAdded = false;
            }

            foreach (var portName in SerialPort.GetPortNames())
            {
                var existingPort = portList.FirstOrDefault(x => x.Name == portName);
                if (existingPort == null)
                {
                    var newPort = new Port(portName) {JustAdded = true};
                    portList.Add(newPort);
                    UpdateSerialDataText($"<{portName} available>\r\n");
                }
                else
                {
                    existingPort.IsAvailable = true;
                }
            }

            UpdateConnectionControls();
        }

        private void ConnectToSerialPort()
        {
            // Cleared first so that any failure below leaves the form disconnected.
            isConnected = false;
            try
            {
                serialPort = new SafeSerialPort
                {
                    PortName = selectedPort,
                    BaudRate = Program.SerialConfiguration.BaudRate,
                    DataBits = Program.SerialConfiguration.DataBits,
                    StopBits = Program.SerialConfiguration.StopBitValue,
                    Parity = Program.SerialConfiguration.ParityValue,
                    DtrEnable = Program.SerialConfiguration.DtrEnable,
                    RtsEnable = Program.SerialConfiguration.RtsEnable
                };
                // The handler is attached before Open, so data arriving right after opening is
                // still handled.
                serialPort.DataReceived += OnSerialDataReceived;
                serialPort.Open();
                UpdateSerialDataText($"\r\n<Connected to {selectedPort}>\r\n");
                // Removing before adding keeps exactly one subscription however often a connect
                // happens, since the constructor already subscribed.
                UsbDeviceNotifier.OnDeviceNotify -= OnDeviceNotifyEvent;
                UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;
                isConnected = true;
            }
            catch (Exception exception)
            {
                // The half-built port is disposed and the error logged. serialPort still refers to
                // that port, so ConnectButton_Click reads IsOpen to see that nothing is connected.
                serialPort?.Dispose();
                var errorMessage = "Failed to connect:\r\n" + exception.Message + "\r\n\r\nStack Trace:\r\n" + exception.StackTrace + "\r\n";
                Console.WriteLine(errorMessage);
                UpdateSerialDataText(errorMessage);
            }
        }
    }
}
