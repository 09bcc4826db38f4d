/*
 * Lets the user edit the serial port settings, starting from Program.SerialConfiguration. The
 * constructor first fills each drop-down with its fixed choices, then selects the current values.
 * The public properties read the editors back when called, and nothing is written to the
 * configuration here.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SmartSerial.Forms
{
    public partial class ConfigurationForm : XtraForm
    {
        private static readonly int[] standardBaudRates = {300, 600, 1200, 2400, 4800, 9600, 14400, 19200, 38400, 57600, 115200, 230400, 460800, 921600};

        public ConfigurationForm()
        {
            InitializeComponent();

            foreach (var baudRate in standardBaudRates) BaudRateComboBox.Properties.Items.Add(baudRate.ToString());
            for (var dataBits = 5; dataBits <= 8; dataBits++) DataBitsComboBox.Properties.Items.Add(dataBits.ToString());
            foreach (var stopBits in new[] {"One", "OnePointFive", "Two"}) StopBitsComboBox.Properties.Items.Add(stopBits);
            foreach (var parity in new[] {"None", "Odd", "Even", "Mark", "Space"}) ParityComboBox.Properties.Items.Add(parity);

            //Open on the current serial configuration
            var configuration = Program.SerialConfiguration;
            // The numbers are turned into text with the same ToString form as the list items, so a
            // configured 9600 becomes "9600" and matches its entry.
            BaudRateComboBox.Text = configuration.BaudRate.ToString();
            DataBitsComboBox.Text = configuration.DataBits.ToString();
            StopBitsComboBox.Text = configuration.StopBits;
            ParityComboBox.Text = configuration.Parity;
            AutoConnectCheckBox.Checked = configuration.AutoConnect;
            DtrEnableCheckBox.Checked = configuration.DtrEnable;
            RtsEnableCheckBox.Checked = configuration.RtsEnable;
        }

        /// <summary>
        /// Each property reads its editor when called, so a caller reads them after the OK result
        /// and before the form is disposed. BaudRate and DataBits parse the text and throw
        /// FormatException if it is empty or not an integer.
        /// </summary>
        public int BaudRate => int.Parse(BaudRateComboBox.Text);
        public int DataBits => int.Parse(DataBitsComboBox.Text);
        public string StopBits => StopBitsComboBox.Text;
        public string Parity => ParityComboBox.Text;
        public bool AutoConnect => AutoConnectCheckBox.Checked;
        public bool DtrEnable => DtrEnableCheckBox.Checked;
        public bool RtsEnable => RtsEnableCheckBox.Checked;
    }
}
