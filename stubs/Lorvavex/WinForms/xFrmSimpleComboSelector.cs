// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: a dialog that picks one value from a combo.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.PROCNASA.Forms.Generic
{
    public class xFrmSimpleComboSelector : Form
    {
        public xFrmSimpleComboSelector()
        {
            throw new NotImplementedException("Individual verification (BLAR, BLAIBBIS)");
        }

        public LabelControl InstructionsLabelControl { get; }

        public LabelControl LabelControl { get; }

        public ComboBoxEdit ComboBoxEdit { get; }
    }
}
