// Stand-in for the DevExpress XtraForm and its alerts (not served by any registry): built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get => form.Icon;
            set => form.Icon = value;
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        public AlertInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
    }

    // Shows the alert as a small window that closes itself after AutoFormDelay milliseconds.
    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container)
        {
            container?.Add(this);
        }

        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// ShowPinButton is never read: this stub's alert has no pin button and always closes after
        /// AutoFormDelay, whereas DevExpress shows a pin that keeps the alert open.
        /// </summary>
        public bool ShowPinButton { get; set; } = true;

        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form
            {
                Text = info.Caption,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                Size = new Size(320, 120),
                Tag = info.Tag
            };
            form.Controls.Add(new Label { Text = info.Text, Dock = DockStyle.Fill });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width, area.Bottom - form.Height);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => timer.Dispose();
            timer.Start();
            form.Show(owner);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// The skin name is only stored; nothing in this stub applies a skin, unlike DevExpress.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
