// Stand-in for the maker's AuditaNET satellite (LORVAVEX) WinForms screens, written from its callers: the CFDI XML viewer.
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms
{
    /// <summary>
    /// On load, shows gMaestraInfo's uuid as title and its XML in a read-only box.
    /// </summary>
    public class xANV100010 : Form
    {
        private readonly TextBox xmlTextBox;

        public xANV100010()
        {
            Name = "xANV100010";
            Size = new System.Drawing.Size(800, 600);
            xmlTextBox = new TextBox { Name = "XmlTextBox", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            Controls.Add(xmlTextBox);
            Load += (s, e) =>
            {
                Text = "XML " + gMaestraInfo?.uuid;
                xmlTextBox.Text = gMaestraInfo?.XML;
            };
        }

        public CLS_gMaestraInfo gMaestraInfo { get; set; }
    }
}
