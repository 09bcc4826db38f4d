// Stand-in for the DevExpress WinForms suite: the layout control of DevExpress.XtraLayout, which places
// each item's control in the item's rectangle as the designer gives it, less its padding and caption.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem
    {
        CustomSize
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2, 2, 2, 2);
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public bool AllowHotTrack { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        internal Label Caption;

        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Locations TextLocation { get; set; } = Locations.Left;
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool TrimClientAreaToControl { get; set; }
    }

    /// <summary>
    /// A splitter here is never drawn and cannot be dragged, and OnLayout places nothing for it. In
    /// DevExpress, dragging it resizes the items on either side.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
    }

    public class SimpleSeparator : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    /// <summary>
    /// Places the items of Root. When the control is larger than the designer's Root, an item that
    /// reaches the right edge grows by the difference, an item in the bottom row moves down by it,
    /// and an item that ends on top of the bottom row grows down to it.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null) return;
            var padding = Root.Padding;
            var right = Root.Size.Width - padding.Left - padding.Right;
            var bottom = Root.Size.Height - padding.Top - padding.Bottom;
            var dx = ClientSize.Width - Root.Size.Width;
            var dy = ClientSize.Height - Root.Size.Height;
            var bottomRowTops = Root.Items.Where(x => x.Location.Y > 0 && x.Location.Y + x.Size.Height == bottom).Select(x => x.Location.Y).ToList();

            // Only LayoutControlItems directly in Root are placed. The items of a nested
            // LayoutControlGroup get no bounds here, whereas DevExpress lays out nested groups
            // too.
            foreach (var item in Root.Items.OfType<LayoutControlItem>().Where(x => x.Control != null))
            {
                var bounds = new Rectangle(item.Location, item.Size);
                if (bounds.Right == right) bounds.Width += dx;
                if (bottomRowTops.Contains(bounds.Top)) bounds.Y += dy;
                else if (bottomRowTops.Contains(bounds.Bottom)) bounds.Height += dy;
                bounds.Offset(padding.Left, padding.Top);
                bounds = new Rectangle(bounds.X + item.Padding.Left, bounds.Y + item.Padding.Top,
                    bounds.Width - item.Padding.Left - item.Padding.Right, bounds.Height - item.Padding.Top - item.Padding.Bottom);

                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    if (item.Caption == null)
                    {
                        item.Caption = new Label {Text = item.Text, Font = item.AppearanceItemCaption.Font ?? Font};
                        Controls.Add(item.Caption);
                    }

                    if (item.TextLocation == Locations.Top)
                    {
                        // At least one line of the caption's font, which may be larger here than the designer's.
                        var captionHeight = System.Math.Max(item.TextSize.Height, item.Caption.PreferredHeight);
                        item.Caption.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, captionHeight);
                        bounds = new Rectangle(bounds.X, bounds.Y + captionHeight + item.TextToControlDistance, bounds.Width, bounds.Height - captionHeight - item.TextToControlDistance);
                    }
                    else
                    {
                        var captionWidth = item.TextSize.Width + item.TextToControlDistance;
                        item.Caption.Bounds = new Rectangle(bounds.X, bounds.Y, item.TextSize.Width, bounds.Height);
                        bounds = new Rectangle(bounds.X + captionWidth, bounds.Y, bounds.Width - captionWidth, bounds.Height);
                    }
                }

                item.Control.Bounds = bounds;
            }
        }
    }
}
