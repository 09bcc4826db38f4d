// Stand-in for the DevExpress WinForms suite: the behavior manager and the persistence behavior, which
// keeps a form's bounds and window state in a file.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
        protected internal abstract void Attach(Control target);
    }

    public class BehaviorManager : Component, ISupportInitialize
    {
        public void Attach<TBehavior>(Control target, Action<TBehavior> setup) where TBehavior : Behavior, new()
        {
            var behavior = new TBehavior();
            setup?.Invoke(behavior);
            behavior.Attach(target);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Behaviors.Common
{
    public enum Storage
    {
        File
    }

    public class PersistenceBehaviorProperties
    {
        public Storage Storage { get; set; }
        public string Path { get; set; }
        public DefaultBoolean StoreChildLayouts { get; set; }
    }

    /// <summary>
    /// Writes the form's layout to Properties.Path when the form closes and reads it back when it
    /// loads. An empty, missing or unreadable file leaves the designer's layout.
    /// </summary>
    public class PersistenceBehavior : Behavior
    {
        public PersistenceBehaviorProperties Properties { get; } = new PersistenceBehaviorProperties();

        protected internal override void Attach(Control target)
        {
            var form = target.FindForm();
            form.Load += (sender, e) => RestoreLayout(form);
            form.FormClosed += (sender, e) => SaveLayout(form);
        }

        private void RestoreLayout(Form form)
        {
            try
            {
                var layout = XElement.Load(Properties.Path);
                var bounds = new Rectangle((int) layout.Attribute("X"), (int) layout.Attribute("Y"), (int) layout.Attribute("Width"), (int) layout.Attribute("Height"));
                var windowState = (FormWindowState) Enum.Parse(typeof(FormWindowState), (string) layout.Attribute("WindowState"));
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
                form.WindowState = windowState;
            }
            catch (Exception)
            {
                // The designer's layout stays.
            }
        }

        private void SaveLayout(Form form)
        {
            try
            {
                var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                var windowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
                new XElement("Layout",
                    new XAttribute("X", bounds.X), new XAttribute("Y", bounds.Y),
                    new XAttribute("Width", bounds.Width), new XAttribute("Height", bounds.Height),
                    new XAttribute("WindowState", windowState)).Save(Properties.Path);
            }
            catch (Exception)
            {
                // A folder that is gone keeps no layout.
            }
        }
    }
}
