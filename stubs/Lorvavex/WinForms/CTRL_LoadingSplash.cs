// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the "please wait" window shown over a screen.
using System.Drawing;
using System.Windows.Forms;

namespace LORVAVEX.PROCNASA.Controls
{
    public class CTRL_LoadingSplash : Form
    {
        public enum eLoadingType
        {
            Async
        }

        private readonly Form ownerForm;
        private readonly Label captionLabel;
        private readonly Label descriptionLabel;
        private readonly ProgressBar progressBar;

        public CTRL_LoadingSplash(Form owner)
        {
            ownerForm = owner;
            captionLabel = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            descriptionLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 16, Style = ProgressBarStyle.Marquee };
            Controls.Add(descriptionLabel);
            Controls.Add(progressBar);
            Controls.Add(captionLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(360, 120);
            Text = "Procesando";
            captionLabel.Text = "Espere por favor...";
        }

        public CTRL_LoadingSplash(Form owner, eLoadingType loadingType) : this(owner)
        {
        }

        public void SetCaption(string caption)
        {
            captionLabel.Text = caption;
        }

        public void SetDescription(string description)
        {
            descriptionLabel.Text = description;
        }

        public void SetProgressValue(int percent)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = System.Math.Max(0, System.Math.Min(100, percent));
        }

        public void Show(string caption, string description)
        {
            SetCaption(caption);
            SetDescription(description);
            Show();
        }

        public new void Show()
        {
            if (!Visible)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
                if (ownerForm != null && ownerForm.Visible)
                {
                    Owner = ownerForm;
                    Location = new Point(ownerForm.Left + (ownerForm.Width - Width) / 2, ownerForm.Top + (ownerForm.Height - Height) / 2);
                }
                base.Show();
            }
            Refresh();
        }
    }
}
