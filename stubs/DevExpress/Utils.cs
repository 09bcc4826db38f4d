// Stand-in for the DevExpress WinForms suite, which no registry here serves: the appearance, image
// and tooltip types of DevExpress.Utils that SmartSerial uses, each a thin layer over Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum Locations
    {
        Left,
        Top
    }

    /// <summary>
    /// A font, handed on to the control that the appearance belongs to when it is set.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Action<Font> applyFont;
        private Font font;

        public static Font DefaultFont { get; set; }

        public AppearanceObject(Action<Font> applyFont = null)
        {
            this.applyFont = applyFont;
        }

        public Font Font
        {
            get => font;
            set
            {
                font = value;
                applyFont?.Invoke(value);
            }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    /// <summary>
    /// Kept as given: SVG images are not drawn by this stand-in.
    /// </summary>
    public class ImageOptions
    {
        public ImageLocation Location { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
        public Image Image { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, SuperToolTip superTip)
        {
            Object = obj;
            SuperTip = superTip;
        }

        public object Object { get; }
        public SuperToolTip SuperTip { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(ToolTipControlInfo info)
        {
            Info = info;
        }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows the super tip of a hovered control in a small window beside the cursor, after asking the
    /// handlers of GetActiveObjectInfo; a handler that sets Info to null stops the tip.
    /// </summary>
    public class ToolTipController
    {
        private readonly ConditionalWeakTable<Control, SuperToolTip> superTips = new ConditionalWeakTable<Control, SuperToolTip>();

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get; set; }
        public bool KeepWhileHovered { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public SuperToolTip GetSuperTip(Control control) => superTips.TryGetValue(control, out var superTip) ? superTip : null;

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            superTips.Remove(control);
            superTips.Add(control, superTip);
            control.MouseHover -= Control_MouseHover;
            control.MouseHover += Control_MouseHover;
            control.MouseLeave -= Control_MouseLeave;
            control.MouseLeave += Control_MouseLeave;
            control.MouseDown -= Control_MouseLeave;
            control.MouseDown += Control_MouseLeave;
        }

        private void Control_MouseHover(object sender, EventArgs e)
        {
            var control = (Control) sender;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(new ToolTipControlInfo(control, GetSuperTip(control)));
            GetActiveObjectInfo?.Invoke(this, args);
            HideHint();
            if (args.Info?.SuperTip != null) ShowHint(args.Info.SuperTip, control.FindForm());
        }

        private void Control_MouseLeave(object sender, EventArgs e) => HideHint();

        private static void HideHint()
        {
            foreach (var form in Application.OpenForms.OfType<HintForm>().ToList()) form.Close();
        }

        private void ShowHint(SuperToolTip superTip, Form owner)
        {
            var panel = new FlowLayoutPanel {FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(4)};
            foreach (var item in superTip.Items)
            {
                var label = new Label {Text = PlainText(item.Text), AutoSize = true, MaximumSize = new Size(320, 0)};
                if (item is ToolTipTitleItem) label.Font = new Font(label.Font, FontStyle.Bold);
                if (item is ToolTipItem tipItem) label.Margin = new Padding(tipItem.LeftIndent, 3, 3, 3);
                panel.Controls.Add(label);
            }

            var hintForm = new HintForm
            {
                Text = superTip.Items.Count > 0 ? PlainText(superTip.Items[0].Text) : "",
                Location = Cursor.Position + new Size(16, 20)
            };
            hintForm.Controls.Add(panel);
            var activeControl = owner?.ActiveControl;
            hintForm.Show();
            // Mono does not honour ShowWithoutActivation: the hovered control's form takes the keyboard back.
            owner?.Activate();
            activeControl?.Focus();
        }

        // Only the markup tags that the tips use are left out: a text such as "<CTRL+CLICK>" stays.
        private static string PlainText(string text) => Regex.Replace(text ?? "", "</?(size|color)[^>]*>", "");

        private class HintForm : Form
        {
            public HintForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                BackColor = SystemColors.Info;
            }

            protected override bool ShowWithoutActivation => true;
        }
    }

    public class DefaultToolTipController : System.ComponentModel.Component
    {
        public ToolTipController DefaultController => ToolTipController.DefaultController;

        public void SetAllowHtmlText(Control control, DefaultBoolean allowHtmlText)
        {
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// Keeps the bytes of an SVG image read from a resource; this stand-in does not draw it.
    /// </summary>
    public class SvgImage
    {
        public SvgImage(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            Data = memory.ToArray();
        }

        public byte[] Data { get; }
    }
}
