using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms
{
    public class OriginSelectionForm : Form
    {
        public OriginSelectionForm()
        {
            throw new NotImplementedException("General verification (BLAQ, BLAGBBIS, BLAD)");
        }

        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrigen;
        public CLS_Enums_Info.OriginType Origin { get; set; }
        public CLS_Enums_Info.SeeRFCIncidents SeeRFCIncidents { get; set; }
    }
}
