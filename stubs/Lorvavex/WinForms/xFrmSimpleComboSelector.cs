// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: a dialog that picks one value from a combo.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.PROCNASA.Forms.Generic
{
    public class xFrmSimpleComboSelector : Form
    {
        public xFrmSimpleComboSelector()
        {
            InstructionsLabelControl = new LabelControl { Location = new Point(12, 12), AutoSize = true };
            LabelControl = new LabelControl { Location = new Point(12, 44), AutoSize = true };
            ComboBoxEdit = new ComboBoxEdit { Location = new Point(80, 40), Width = 220 };
            var ok = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(144, 80) };
            var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(225, 80) };
            Controls.AddRange(new Control[] { InstructionsLabelControl, LabelControl, ComboBoxEdit, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(315, 115);
        }

        public LabelControl InstructionsLabelControl { get; }

        public LabelControl LabelControl { get; }

        public ComboBoxEdit ComboBoxEdit { get; }
    }
}
