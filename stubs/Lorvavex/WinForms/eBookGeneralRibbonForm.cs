// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the ribbon shell of an eBook screen.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LORVAVEX.MINETRA.WinForms
{
    public class eBookGeneralRibbonForm : RibbonForm
    {
        private readonly IContainer baseComponents = new Container();
        protected RibbonControl RibbonControl;
        protected RibbonStatusBar GeneralRibbonStatusBar;
        protected BarStaticItem FormNameBarStaticItem;
        protected PanelControl ClientPanel;
        protected ImageCollection GeneralSmallImageCollection;
        protected RepositoryItemProgressBar RepositoryItemProgressBar1;
        protected bool bEnableEvents = true;

        public eBookGeneralRibbonForm()
        {
            GeneralSmallImageCollection = new ImageCollection(baseComponents);
            RepositoryItemProgressBar1 = new RepositoryItemProgressBar();
            RibbonControl = new RibbonControl { Dock = DockStyle.Top };
            FormNameBarStaticItem = new BarStaticItem { Name = "FormNameBarStaticItem" };
            GeneralRibbonStatusBar = new RibbonStatusBar { Ribbon = RibbonControl };
            GeneralRibbonStatusBar.ItemLinks.Add(FormNameBarStaticItem);
            RibbonControl.StatusBar = GeneralRibbonStatusBar;
            ClientPanel = new PanelControl { Dock = DockStyle.Fill };
            Ribbon = RibbonControl;
            StatusBar = GeneralRibbonStatusBar;
            Controls.Add(ClientPanel);
            Controls.Add(RibbonControl);
            Controls.Add(GeneralRibbonStatusBar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                baseComponents.Dispose();
            base.Dispose(disposing);
        }
    }
}
