/*
 * Serial port tests for the start form. The SerialDevice instances numbered 40 and 41 provide
 * ports whose names begin with /dev/ttyUSB4, and the tests drive the form's controls by name
 * through the helpers at the top. They check the sorted port list and its announcements, and
 * connect and disconnect with the controls' enabled states. They also check failure on a port that
 * cannot be opened, sending with the endings chosen by Enter and its modifiers, and the history
 * list and its file. Finally they check hot-plug connect and removal, and the order of the
 * disconnect and close lines in SerialHistory.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartSerial.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// A port is selected by setting the combo box's Text to its name.
        /// </summary>
        private static void Select(Ui ui, string portName) => ui.Invoke(() => ui.Find<ComboBox>("SerialPortComboBox").Text = portName);

        /// <summary>
        /// One button both connects and disconnects, so calling this twice toggles the connection,
        /// as the Job6 test does.
        /// </summary>
        private static void ClickConnect(Ui ui) => ui.Invoke(() => ui.Find<Button>("ConnectButton").PerformClick());

        /// <summary>
        /// The key combination travels in the KeyEventArgs, so Enter, Enter|Shift and Enter|Control
        /// each reach the form's key-down handling with the text already set.
        /// </summary>
        private static void Type(Ui ui, string text, Keys keys) => ui.Invoke(() =>
        {
            var commandBox = ui.Find<TextBox>("CommandTextBox");
            commandBox.Text = text;
            Ui.Raise(commandBox, "OnKeyDown", new KeyEventArgs(keys));
        });

        /// <summary>
        /// Starts the form, selects the device's port and clicks Connect. The caller owns the
        /// returned ui and must dispose or close it.
        /// </summary>
        private static Ui Connected(SerialDevice device)
        {
            var ui = Ui.Start();
            Select(ui, device.Name);
            ClickConnect(ui);
            return ui;
        }

        [Fact]
        public void Job5_PortsAreListedSortedAndAnnounced()
        {
            // The higher-numbered device is created first, so the sorted order checked below
            // cannot come from creation order.
            using (new AppDataFolder())
            using (var second = new SerialDevice(41))
            using (var first = new SerialDevice(40))
            using (var ui = Ui.Start())
            {
                var ports = ui.Invoke(() => ui.Find<ComboBox>("SerialPortComboBox").Items.Cast<string>().ToList());
                // Only the /dev/ttyUSB4 names are compared, so other ports present on the machine
                // do not affect the check.
                Assert.Equal(new[] {first.Name, second.Name}, ports.Where(x => x.StartsWith("/dev/ttyUSB4")));
                Assert.Contains($"<{first.Name} available>", ui.DataWindow);
                Assert.Contains($"<{second.Name} available>", ui.DataWindow);
            }
        }

        [Fact]
        public void Job6_ConnectOpensAndLocksTheSettingsAndDisconnectCloses()
        {
            using (new AppDataFolder())
            using (var device = new SerialDevice(40))
            using (var ui = Connected(device))
            {
                Assert.Contains($"<Connected to {device.Name}>", ui.DataWindow);
                Assert.EndsWith("CONNECTED", ui.Title);
                Assert.Equal("Disconnect", ui.Invoke(() => ui.Find<Button>("ConnectButton").Text));
                // While connected, the port selector and ConfigurationButton must both be disabled
                // and the command box enabled. After disconnecting, the states swap back.
                Assert.False(ui.Invoke(() => ui.Find<Control>("SerialPortComboBox").Enabled || ui.Find<Control>("ConfigurationButton").Enabled));
                Assert.True(ui.Invoke(() => ui.Find<Control>("CommandTextBox").Enabled));

                ClickConnect(ui);
                Assert.Contains($"<Disconnected from {device.Name}>", ui.DataWindow);
                Assert.DoesNotContain("CONNECTED", ui.Title);
                Assert.True(ui.Invoke(() => ui.Find<Control>("SerialPortComboBox").Enabled && !ui.Find<Control>("CommandTextBox").Enabled));
            }
        }

        [Fact]
        public void Job6_APortThatCannotBeOpenedLeavesTheFormDisconnected()
        {
            using (new AppDataFolder())
            {
                // A plain file at a ttyUSB path is not a serial device, so connecting to it must
                // fail. The finally block removes the file even when an assertion fails.
                const string notADevice = "/dev/ttyUSB49";
                File.WriteAllText(notADevice, "");
                try
                {
                    using (var ui = Ui.Start())
                    {
                        Select(ui, notADevice);
                        ClickConnect(ui);
                        Assert.Contains("Failed to connect:", ui.DataWindow);
                        Assert.DoesNotContain("CONNECTED", ui.Title);
                        Assert.Equal("Connect", ui.Invoke(() => ui.Find<Button>("ConnectButton").Text));
                    }
                }
                finally
                {
                    File.Delete(notADevice);
                }
            }
        }

        [Fact]
        public void Job7And8_EnterSendsTheCommandAndTheEchoIsShownAndKept()
        {
            using (var appData = new AppDataFolder())
            using (var device = new SerialDevice(40))
            using (var ui = Connected(device))
            {
                Type(ui, "AT", Keys.Enter);
                // A plain Enter sends CR LF, which is shown as the suffix +CRLF.
                Assert.Contains("<Sent 'AT+CRLF'>", ui.DataWindow);
                Assert.Equal("AT+CRLF", ui.HistoryList.Single().DisplayText);
                // The saved command history keeps the command text without its ending.
                Assert.Equal("AT", Program.DeserializeDataFromFile<System.Collections.Generic.List<Classes.SerialCommand>>(Program.SerialCommandsFile).Single().Text);

                // The echo must appear after the Sent line in the window and also at the end of
                // SerialHistory.txt.
                Ui.WaitUntil(() => ui.DataWindow.EndsWith("<Sent 'AT+CRLF'>\r\nAT\r\r\n"));
                Ui.WaitUntil(() => File.ReadAllText(appData["SerialHistory.txt"]).EndsWith("AT\r\r\n"));

                // An echo that comes while the window is still busy is kept in the file where the window shows it.
                ui.Invoke(() =>
                {
                    Type(ui, "ATI", Keys.Enter);
                    // Sleeping 500 ms on the UI thread keeps the window busy while the ATI echo
                    // arrives. The final Equal then requires the file to match the window exactly.
                    System.Threading.Thread.Sleep(500);
                    Type(ui, "ATZ", Keys.Enter);
                });
                Ui.WaitUntil(() => ui.DataWindow.EndsWith("ATZ\r\r\n"));
                Assert.Equal(File.ReadAllText(appData["SerialHistory.txt"]), ui.DataWindow);
            }
        }

        [Fact]
        public void Job7_EachKeyHasItsEndingAndTheHistoryKeepsOneEntryPerCommandNewestFirst()
        {
            using (new AppDataFolder())
            using (var device = new SerialDevice(40))
            using (var ui = Connected(device))
            {
                // An empty command must send nothing, even with Enter.
                Type(ui, "", Keys.Enter);
                Assert.DoesNotContain("<Sent", ui.DataWindow);

                Type(ui, "AT", Keys.Enter);
                Type(ui, "AT", Keys.Enter | Keys.Shift);
                Type(ui, "AT", Keys.Enter | Keys.Control);
                Type(ui, "AT", Keys.Enter);
                // Four sends with three key combinations leave exactly these three entries in this
                // order. The repeated plain AT does not add a second entry.
                Assert.Equal(new[] {"AT+CRLF", "AT+LF", "AT"}, ui.HistoryList.Select(x => x.DisplayText));
                Assert.Equal(new[] {"\r\n", "\r", ""}, ui.HistoryList.Select(x => x.Termination));
                // The command box is cleared after each send.
                Assert.Equal("", ui.Invoke(() => ui.Find<TextBox>("CommandTextBox").Text));
            }
        }

        [Fact]
        public void Job9_ClickTakesAHistoryCommandAndCtrlClickSendsIt()
        {
            using (new AppDataFolder())
            using (var device = new SerialDevice(40))
            using (var ui = Connected(device))
            {
                Type(ui, "ATI", Keys.Enter | Keys.Shift);
                Type(ui, "AT", Keys.Enter);
                // Raises OnMouseDown at a point inside the item's rectangle, two pixels from its
                // left edge and at its vertical middle.
                void ClickItem(int index) => ui.Invoke(() =>
                {
                    var list = ui.Find<ListBox>("RecentCommandsListBox");
                    var item = list.GetItemRectangle(index);
                    Ui.Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + item.Height / 2, 0));
                });

                // Index 1 is ATI, because AT was sent last and is listed first.
                ClickItem(1);
                Assert.Equal("ATI", ui.Invoke(() => ui.Find<TextBox>("CommandTextBox").Text));

                Ui.HoldKeys(Keys.Control);
                // With Ctrl held, the click sends the item rather than copying it. ATI then moves
                // to the front of the history and the command box stays empty.
                ClickItem(1);
                Ui.HoldKeys(Keys.None);
                // The device's echoes may come between the log lines at any point.
                var dataWindow = ui.DataWindow;
                // Searching from the AT+CRLF send line checks that ATI was sent after it.
                Assert.Contains("<Sent 'ATI'>", dataWindow.Substring(dataWindow.IndexOf("<Sent 'AT+CRLF'>")));
                Assert.Equal("ATI", ui.HistoryList.First().DisplayText);
                Assert.Equal("", ui.Invoke(() => ui.Find<TextBox>("CommandTextBox").Text));

                // Disconnected, Ctrl+click sends nothing and says so.
                ClickConnect(ui);
                Ui.HoldKeys(Keys.Control);
                // After the Ctrl+click send, ATI is at index 0.
                ClickItem(0);
                Ui.HoldKeys(Keys.None);
                dataWindow = ui.DataWindow;
                // Only text after the disconnect line is searched, so the earlier successful sends
                // do not count.
                var afterDisconnect = dataWindow.Substring(dataWindow.IndexOf("<Disconnected from"));
                Assert.DoesNotContain("<Sent", afterDisconnect);
                Assert.Contains("Failed to send:", afterDisconnect);
            }
        }

        [Fact]
        public void Job15_APluggedDeviceIsConnectedAndAnUnpluggedOneIsRemoved()
        {
            // The device is created after the form is already up, so the connection below must
            // come from hot-plug handling rather than from the port list at start.
            using (new AppDataFolder())
            using (var ui = Ui.Start())
            using (var device = new SerialDevice(40))
            {
                Ui.WaitUntil(() => ui.Title.EndsWith("CONNECTED"));
                Assert.Contains($"<Connected to {device.Name}>", ui.DataWindow);
                Assert.Equal(device.Name, ui.Invoke(() => ui.Find<ComboBox>("SerialPortComboBox").Text));

                // Another device that comes and goes leaves the connection open.
                using (var other = new SerialDevice(41))
                {
                    Ui.WaitUntil(() => ui.DataWindow.Contains($"<{other.Name} available>"));
                    // Disposed inside the block to unplug the other device while the connected one
                    // stays present.
                    other.Dispose();
                    Ui.WaitUntil(() => ui.DataWindow.Contains($"<{other.Name} removed>"));
                }

                Assert.EndsWith("CONNECTED", ui.Title);
                Type(ui, "AT", Keys.Enter);
                Ui.WaitUntil(() => ui.DataWindow.EndsWith("<Sent 'AT+CRLF'>\r\nAT\r\r\n"));

                // Unplugging the connected device must log its removal and a disconnect, drop its
                // name from the list and clear the selection.
                device.Dispose();
                Ui.WaitUntil(() => ui.DataWindow.Contains($"<{device.Name} removed>"));
                Assert.Contains($"<Disconnected from {device.Name}>", ui.DataWindow);
                Assert.DoesNotContain("CONNECTED", ui.Title);
                Assert.DoesNotContain(device.Name, ui.Invoke(() => ui.Find<ComboBox>("SerialPortComboBox").Items.Cast<string>().ToList()));
                Assert.Equal("", ui.Invoke(() => ui.Find<ComboBox>("SerialPortComboBox").Text));
            }
        }

        [Fact]
        public void Job17_CloseWhileConnectedLogsTheDisconnectBeforeTheBanner()
        {
            using (var appData = new AppDataFolder())
            using (var device = new SerialDevice(40))
            {
                // The ui returned by Connected is closed straight away, which writes the history
                // file read below.
                Connected(device).Close();
                var history = File.ReadAllText(appData["SerialHistory.txt"]);
                // The pattern requires the disconnect line to follow the connect line and precede
                // the dashed line and "Program closed", with only whitespace between the two log
                // lines.
                Assert.Matches($"<Connected to {device.Name}>\\s*<Disconnected from {device.Name}>\\s*-+\r\nProgram closed", history);
            }
        }
    }
}
