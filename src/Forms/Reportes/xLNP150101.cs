using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    public class xLNP150101 : Form
    {
        public xLNP150101()
        {
            throw new NotImplementedException("Reports and logs by division (BLAL, BLAU, BLAV, BLAN)");
        }

        public CLS_Enums_Info.ArticleType CurrentArticle { get; set; }
    }
}
