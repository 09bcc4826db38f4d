// Stand-in for the DevExpress WinForms suite: the form, editors, message box and dialogs of
// DevExpress.XtraEditors that SmartSerial uses, each a thin layer over the Windows Forms control that
// does that work.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        MiddleCenter
    }

    public static class WindowsFormsSettings
    {
        /// <summary>
        /// Does nothing here. In DevExpress this applies application settings, such as the skin,
        /// that are read from the app configuration.
        /// </summary>
        public static void LoadApplicationSettings()
        {
        }
    }

    public class FormIconOptions
    {
        private readonly Form owner;

        public FormIconOptions(Form owner)
        {
            this.owner = owner;
        }

        public Icon Icon
        {
            get => owner.Icon;
            set => owner.Icon = value;
        }
    }

    /// <summary>
    /// A form in the font set in AppearanceObject.DefaultFont.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            if (AppearanceObject.DefaultFont != null) Font = AppearanceObject.DefaultFont;
        }

        public FormIconOptions IconOptions { get; }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// This button never reads ImageOptions or ShowFocusRectangle. So no image is drawn and the
        /// focus rectangle stays as Windows Forms draws it, unlike DevExpress, which draws the
        /// image and can hide the rectangle.
        /// </summary>
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public DefaultBoolean ShowFocusRectangle { get; set; }
        /// <summary>
        /// StyleController is stored but never applied in these editors, unlike DevExpress, where a
        /// StyleController gives the editor its appearance.
        /// </summary>
        public object StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get => ToolTipController.DefaultController.GetSuperTip(this);
            set => ToolTipController.DefaultController.SetSuperTip(this, value);
        }
    }

    /// <summary>
    /// Unlike DevExpress's HyperlinkLabelControl, this label has no HyperlinkClick event; only a
    /// Label's own click events are raised.
    /// </summary>
    public class HyperlinkLabelControl : Label
    {
        public HyperlinkLabelControl()
        {
            Appearance = new AppearanceObject(font => Font = font);
            ForeColor = Color.RoyalBlue;
            Cursor = Cursors.Hand;
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get => ToolTipController.DefaultController.GetSuperTip(this);
            set => ToolTipController.DefaultController.SetSuperTip(this, value);
        }
    }

    /// <summary>
    /// A one-line text box; it is its own MaskBox.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        /// <summary>
        /// Here MaskBox is the editor itself. In DevExpress it is a separate TextBox hosted inside
        /// the editor.
        /// </summary>
        public TextBox MaskBox => this;
        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get => ToolTipController.DefaultController.GetSuperTip(this);
            set => ToolTipController.DefaultController.SetSuperTip(this, value);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            // Mono's text box can fail with a NullReferenceException when it wraps a long line that
            // is appended, so lines scroll sideways instead.
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }
    }

    /// <summary>
    /// A drop-down list of Properties.Items. Setting Text to an item selects it; setting it to any
    /// other text, "" among them, leaves nothing selected.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
        public object StyleController { get; set; }

        public override string Text
        {
            get => base.Text;
            set => SelectedIndex = Items.IndexOf(value ?? "");
        }

        public SuperToolTip SuperTip
        {
            get => ToolTipController.DefaultController.GetSuperTip(this);
            set => ToolTipController.DefaultController.SetSuperTip(this, value);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            Appearance = new AppearanceObject(font => Font = font);
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get => ToolTipController.DefaultController.GetSuperTip(this);
            set => ToolTipController.DefaultController.SetSuperTip(this, value);
        }

        /// <summary>
        /// The item shown at that index, or null when there is none.
        /// </summary>
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraMessageBoxAutoCloseOptions
    {
        public int Delay { get; set; }
        public bool ShowTimerOnDefaultButton { get; set; }
    }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        public XtraMessageBoxAutoCloseOptions AutoCloseOptions { get; } = new XtraMessageBoxAutoCloseOptions();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows a modal box with a button for each entry of args.Buttons and returns the result of
        /// the one clicked. With a Delay the box closes by itself after that many milliseconds and
        /// returns the first button's result.
        /// </summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new XtraForm())
            using (var timer = new Timer {Interval = 1000})
            {
                form.Text = args.Caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var panel = new FlowLayoutPanel {FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(12)};
                panel.Controls.Add(new Label {Text = args.Text, AutoSize = true, MaximumSize = new Size(400, 0)});
                var buttons = (args.Buttons ?? new[] {DialogResult.OK}).Select(result => new Button {Text = result.ToString(), DialogResult = result, AutoSize = true}).ToList();
                var buttonPanel = new FlowLayoutPanel {AutoSize = true, Anchor = AnchorStyles.Right};
                buttonPanel.Controls.AddRange(buttons.ToArray<Control>());
                panel.Controls.Add(buttonPanel);
                form.Controls.Add(panel);
                form.AcceptButton = buttons[0];

                var secondsLeft = (args.AutoCloseOptions.Delay + 999) / 1000;
                void ShowSecondsLeft()
                {
                    if (args.AutoCloseOptions.ShowTimerOnDefaultButton) buttons[0].Text = $"{buttons[0].DialogResult} ({secondsLeft})";
                }

                if (secondsLeft > 0)
                {
                    ShowSecondsLeft();
                    timer.Tick += (sender, e) =>
                    {
                        secondsLeft--;
                        ShowSecondsLeft();
                        if (secondsLeft == 0) form.DialogResult = buttons[0].DialogResult;
                    };
                    timer.Start();
                }

                return form.ShowDialog();
            }
        }
    }

    public class XtraOpenFileDialog : XtraDialogs.XtraFileDialogBase
    {
    }

    public class XtraSaveFileDialog : XtraDialogs.XtraFileDialogBase
    {
    }
}

namespace DevExpress.XtraDialogs
{
    public class XtraFileDialogBase : Component
    {
        public string FileName { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum TextEditStyles
    {
        DisableTextEditor
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(font => owner.Font = font);
        }

        public AppearanceObject Appearance { get; }

        public bool ReadOnly
        {
            get => owner.ReadOnly;
            set => owner.ReadOnly = value;
        }

        public ContextMenuStrip ContextMenuStrip
        {
            get => owner.ContextMenuStrip;
            set
            {
                // Mono's text box shows its own edit menu unless ContextMenu has been set to null.
                owner.ContextMenu = null;
                owner.ContextMenuStrip = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemComboBox : ISupportInitialize
    {
        public RepositoryItemComboBox(ComboBox owner)
        {
            Appearance = new AppearanceObject(font => owner.Font = font);
            Items = new ComboBoxItemCollection(owner);
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// Buttons and TextEditStyle are never read, so the box is always a drop-down list with its
        /// own arrow. In DevExpress these choose the editor's buttons and whether text can be
        /// typed.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
        public ComboBoxItemCollection Items { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The items of a ComboBoxEdit. Like the editor's own value, the chosen text outlives a Clear: it
    /// is selected again when an item of that text is added.
    /// </summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox owner;
        private string keptText = "";

        public ComboBoxItemCollection(ComboBox owner)
        {
            this.owner = owner;
        }

        public void Clear()
        {
            keptText = owner.Text;
            owner.Items.Clear();
        }

        public void Add(object item)
        {
            owner.Items.Add(item);
            if (keptText != "" && Equals(item?.ToString(), keptText)) owner.SelectedIndex = owner.Items.Count - 1;
        }
    }
}
