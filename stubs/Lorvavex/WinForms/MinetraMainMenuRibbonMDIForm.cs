// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the ribbon MDI shell of a product's main menu.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;

namespace LORVAVEX.MINETRA.WinForms
{
    public class MinetraMainMenuRibbonMDIForm : RibbonForm
    {
        private readonly IContainer baseComponents = new Container();
        protected RibbonControl RibbonControl;
        protected RibbonStatusBar MainRibbonStatusBar;
        protected BarStaticItem ProgramMessageBarStaticItem;
        protected AlertControl MainAlertControl;
        protected DefaultLookAndFeel MainDefaultLookAndFeel;
        protected ImageCollection LargeImage;
        protected ImageCollection SmallImageStatus;
        protected ApplicationMenu MainApplicationMenu;
        protected Control XtraMinetraToolBar1;
        protected bool bEnableEvents = true;

        public MinetraMainMenuRibbonMDIForm()
        {
            IsMdiContainer = true;
            MainAlertControl = new AlertControl(baseComponents);
            MainDefaultLookAndFeel = new DefaultLookAndFeel(baseComponents);
            LargeImage = new ImageCollection(baseComponents) { ImageSize = new System.Drawing.Size(32, 32) };
            SmallImageStatus = new ImageCollection(baseComponents);
            MainApplicationMenu = new ApplicationMenu(baseComponents);
            RibbonControl = new RibbonControl { Dock = DockStyle.Top, LargeImages = LargeImage };
            ProgramMessageBarStaticItem = new BarStaticItem { Name = "ProgramMessageBarStaticItem" };
            MainRibbonStatusBar = new RibbonStatusBar { Ribbon = RibbonControl };
            MainRibbonStatusBar.ItemLinks.Add(ProgramMessageBarStaticItem);
            XtraMinetraToolBar1 = new Control { Dock = DockStyle.Right, Width = 47 };
            RibbonControl.StatusBar = MainRibbonStatusBar;
            Ribbon = RibbonControl;
            StatusBar = MainRibbonStatusBar;
            Controls.Add(XtraMinetraToolBar1);
            Controls.Add(RibbonControl);
            Controls.Add(MainRibbonStatusBar);
        }

        protected void SetProgramMessage(string message)
        {
            ProgramMessageBarStaticItem.Caption = message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                baseComponents.Dispose();
            base.Dispose(disposing);
        }
    }
}
