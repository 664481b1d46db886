/*
 * Runs the main ribbon window of the black-list application. On load it warns when the last
 * recorded download is more than four days old, and it opens the general configuration dialog when
 * the settings are missing or incomplete. Each ribbon button passes an option code, and sometimes
 * a space-separated parameter string, to ExcecuteOption. ExcecuteOption builds a CLS_MenuOptions
 * with this form as its parent and runs it. While an option runs, the inherited bEnableEvents flag
 * is held false, so clicks arriving before it finishes are ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.MINETRA.WinForms;

namespace BlackListsNET.Forms
{
	public class BlackListMainForm : MinetraMainMenuRibbonMDIForm
	{
		/// <summary>
		/// Holds designer-created components so that Dispose can release them with the form.
		/// </summary>
		private IContainer components = null;

		private BarButtonItem barButtonItemConfiguracion;

		private BarButtonItem barButtonItemEmpresas;

		private BarButtonItem barButtonItemVerificacion;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;

		private BarButtonItem barButtonItemProveedores;

		private BarButtonItem barButtonItemClientes;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;

		private BarButtonItem barButtonItemVerificarGenA69WS;

		private BarButtonItem barButtonItemVerificacionIndA69WS;

		private BarButtonItem barButtonItemVerificacionGenA69Local;

		private BarButtonItem barButtonItemVerificacionIndA69Local;

		private BarButtonItem barButtonItemDescargar;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;

		private BarButtonItem barButtonItemHistorialCSV;

		private BarButtonItem barButtonItemHistorialRFC;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;

		private BarButtonItem barButtonItemConcentradoA69;

		private BarButtonItem barButtonItemConcentradoA69B;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageReportes;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupReportes;

		private BarButtonItem barButtonItemBitacora69;

		private BarButtonItem barButtonItemBitacora69B;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBitacoras;

		private BarButtonItem barButtonItemVerificarGenA69BWS;

		private BarButtonItem barButtonItemVerificacionIndA69BWS;

		private BarButtonItem barButtonItemVerificacionGenA69BLocal;

		private BarButtonItem barButtonItemVerificacionIndA69BLocal;

		private BarButtonItem barButtonItem5;

		private BarButtonItem barButtonItem6;

		private BarButtonItem barButtonItem1;

		private BarButtonItem barButtonItem2;

		private BarButtonItem EventsButton;

		private BarButtonItem barButtonItemVerificarGenA69BBisWS;

		private BarButtonItem barButtonItemVerificacionIndA69BBisWS;

		private BarButtonItem barButtonItemVerificarGenA69BBis;

		private BarButtonItem barButtonItemVerificacionIndA69BBis;

		private BarButtonItem barButtonItem7;

		private BarButtonItem barButtonItem8;

		private BarButtonItem barButtonItem9;

		private BarButtonItem barButtonItem10;

		public BlackListMainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs the download-age check first and the configuration check second; an alert can
		/// therefore be queued before the modal configuration dialog blocks the form.
		/// </summary>
		private void BlackListMainForm_Load(object sender, EventArgs e)
		{
			// An empty or null result means no download has been recorded, so the age alert is
			// skipped entirely.
			string text = new CLS_BitacoraControl_LN_DAL().UltimaFechaDescarga();
			CLS_ConfiguracionLNInfo configInfo;
			CLS_ConfiguracionLNBAL configBal;
			GeneralConfigForm generalConfigForm;
			if (!string.IsNullOrEmpty(text))
			{
				DateTime value = Convert.ToDateTime(text);
				int num = 0;
				// Only whole days are counted: a gap of 4 days 23 hours gives 4 and raises no
				// alert, while a gap of 5 days 1 hour gives 5 and does.
				num = (DateTime.Now - value).Days;
				if (num > 4)
				{
					DevExpress.XtraBars.Alerter.AlertInfo alertInfo = new DevExpress.XtraBars.Alerter.AlertInfo("Descarga Local Listas Negras", $"No se ha ejecutado el procedo de descargar de de listas negras en {num} dias.");
					alertInfo.Tag = 1;
					// Sets the auto-close delay to 75000 and adds a pin button, so the user can
					// keep the alert open on screen.
					MainAlertControl.AutoFormDelay = 75000;
					MainAlertControl.ShowPinButton = true;
					MainAlertControl.Show(this, alertInfo);
				}
			}
			configInfo = new CLS_ConfiguracionLNInfo();
			configBal = new CLS_ConfiguracionLNBAL();
			// The configuration is only read when ValidateBook reports that the book exists;
			// otherwise the user is told to run the table check instead.
			bool bookExists = configBal.ValidateBook();
			generalConfigForm = new GeneralConfigForm();
			if (bookExists)
			{
				bool flag = false;
				configInfo = configBal.GetGeneralConfigInfo();
				// Either a null configuration or an empty CSV or XML download directory sets the
				// flag, and one dialog covers both cases.
				if (configInfo == null)
				{
					flag = true;
				}
				else if (string.IsNullOrEmpty(configInfo.DirDescargaCSV) || string.IsNullOrEmpty(configInfo.DirDescargaXML))
				{
					flag = true;
				}
				if (flag)
				{
					// Shown modally, so loading does not continue until the user closes the
					// configuration dialog.
					generalConfigForm.ShowDialog();
				}
			}
			else
			{
				MessageBox.Show("No se encuentra el Book de configuraciones, favor de ejecutar el CHK BlackLists.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// The dialog is created before the branch, so it is disposed here whether or not it
			// was shown.
			generalConfigForm.Dispose();
		}

		/// <summary>
		/// Runs an option code with no parameters; ParameterList is left unset in this case.
		/// </summary>
		private void ExcecuteOption(string Option)
		{
			// Re-entrancy guard: a click that arrives while another option is still running
			// returns here without doing anything.
			if (!bEnableEvents)
			{
				return;
			}
			bEnableEvents = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				BlackListsNET.Classes.CLS_MenuOptions menuOptions = new BlackListsNET.Classes.CLS_MenuOptions(Option);
				menuOptions.ParentForm = this;
				menuOptions.PerformOption();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				// The finally block clears the status message, re-enables events and restores the
				// cursor, so even a failed option leaves the form usable.
				SetProgramMessage("");
				bEnableEvents = true;
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Works like the single-argument overload but can also fill ParameterList from a
		/// space-separated string.
		/// </summary>
		private void ExcecuteOption(string Option, string Params)
		{
			if (!bEnableEvents)
			{
				return;
			}
			bEnableEvents = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				BlackListsNET.Classes.CLS_MenuOptions menuOptions = new BlackListsNET.Classes.CLS_MenuOptions(Option);
				menuOptions.ParentForm = this;
				// A null or empty string leaves ParameterList unset rather than holding an empty
				// list.
				if (!string.IsNullOrEmpty(Params))
				{
					menuOptions.ParameterList = new List<string>();
					// Splits on single spaces, so "0 0" becomes the two entries "0" and "0"; two
					// spaces in a row would add an empty entry.
					menuOptions.ParameterList.AddRange(Params.Split(' '));
				}
				menuOptions.PerformOption();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				SetProgramMessage("");
				bEnableEvents = true;
				Cursor = Cursors.Default;
			}
		}

		private void barButtonItemConfiguracion_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAE");
		}

		private void barButtonItemVerificacion_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAA");
		}

		private void barButtonItemDescargar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Each download button passes the fixed string "0 0", which gives two parameters.
			ExcecuteOption("BLAB", "0 0");
		}

		private void barButtonItemEmpresas_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAH");
		}

		private void barButtonItemProveedores_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAF");
		}

		private void barButtonItemClientes_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAG");
		}

		private void barButtonItemHistorialCSV_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAI");
		}

		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAT");
		}

		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAS");
		}

		private void barButtonItemHistorialRFC_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAJ");
		}

		private void RibbonControl_Click(object sender, EventArgs e)
		{
		}

		private void barButtonItemConcentradoA69_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Both consolidated-report buttons use option BLAL with seven parameters and differ
			// only in the first token: 0 here, 1 for the 69B button.
			ExcecuteOption("BLAL", "0 0 0 0 0 0 0");
		}

		private void barButtonItemConcentradoA69B_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAL", "1 0 0 0 0 0 0");
		}

		private void barButtonItemBitacora69_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Both log buttons share option BLAN; the single parameter is 0 here and 1 for the 69B
			// button.
			ExcecuteOption("BLAN", "0");
		}

		private void barButtonItemBitacora69B_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAN", "1");
		}

		private void barButtonItemVerificarGenA69WS_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The verification buttons share BLAQ (general) and BLAR (individual) with seven
			// parameter tokens. The first token is 0 for the web-service buttons and 1 for the
			// local ones. The second token is 0 for the 69 buttons and 1 for the 69B buttons.
			ExcecuteOption("BLAQ", "0 0 0 0 0 0 3");
		}

		private void barButtonItemVerificacionIndA69WS_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAR", "0 0 0 0 0 0 3");
		}

		private void barButtonItemVerificarGenA69BWS_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAQ", "0 1 0 0 0 0 3");
		}

		private void barButtonItemVerificacionIndA69BWS_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAR", "0 1 0 0 0 0 3");
		}

		private void barButtonItemVerificacionGenA69Local_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAQ", "1 0 0 0 0 0 3");
		}

		private void barButtonItemVerificacionIndA69Local_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAR", "1 0 0 0 0 0 3");
		}

		private void barButtonItemVerificacionGenA69BLocal_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAQ", "1 1 0 0 0 0 3");
		}

		private void barButtonItemVerificacionIndA69BLocal_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAR", "1 1 0 0 0 0 3");
		}

		private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAO", "0 0");
		}

		private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAP", "0 0");
		}

		private void EventsButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAW");
		}

		/// <summary>
		/// The 69B Bis web-service buttons use their own option codes, and their second token is 2.
		/// </summary>
		private void barButtonItemVerificarGenA69BBisWS_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAGBBIS", "0 2 0 0 0 0 3");
		}

		private void barButtonItemVerificacionIndA69BBisWS_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExcecuteOption("BLAIBBIS", "0 2 0 0 0 0 3");
		}

		/// <summary>
		/// Releases the designer components only when disposing from code, then defers to the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds the pages in the order ribbonPage3, ribbonPage1, ribbonPage2, ribbonPageReportes,
		/// ribbonPage4, which matches their A to E captions. Each button gets its ItemClick handler
		/// here. A new button needs a handler attached here and must be linked into a page group to
		/// be reachable. EventsButton is shown through the Reportes group.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BlackListMainForm));
			SuperToolTip superToolTip1 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
			ToolTipItem toolTipItem1 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem1 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
			SuperToolTip superToolTip2 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
			ToolTipItem toolTipItem2 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem2 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
			SuperToolTip superToolTip3 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
			ToolTipItem toolTipItem3 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem3 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
			SuperToolTip superToolTip4 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
			ToolTipItem toolTipItem4 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem4 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
			SuperToolTip superToolTip5 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
			ToolTipItem toolTipItem5 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem5 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem10 = new ToolTipTitleItem();
			SuperToolTip superToolTip6 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem11 = new ToolTipTitleItem();
			ToolTipItem toolTipItem6 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem6 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem12 = new ToolTipTitleItem();
			SuperToolTip superToolTip7 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem13 = new ToolTipTitleItem();
			ToolTipItem toolTipItem7 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem7 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem14 = new ToolTipTitleItem();
			SuperToolTip superToolTip8 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem15 = new ToolTipTitleItem();
			ToolTipItem toolTipItem8 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem8 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem16 = new ToolTipTitleItem();
			SuperToolTip superToolTip9 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem17 = new ToolTipTitleItem();
			ToolTipItem toolTipItem9 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem9 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem18 = new ToolTipTitleItem();
			SuperToolTip superToolTip10 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem19 = new ToolTipTitleItem();
			ToolTipItem toolTipItem10 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem10 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem20 = new ToolTipTitleItem();
			SuperToolTip superToolTip11 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem21 = new ToolTipTitleItem();
			ToolTipItem toolTipItem11 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem11 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem22 = new ToolTipTitleItem();
			SuperToolTip superToolTip12 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem23 = new ToolTipTitleItem();
			ToolTipItem toolTipItem12 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem12 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem24 = new ToolTipTitleItem();
			SuperToolTip superToolTip13 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem25 = new ToolTipTitleItem();
			ToolTipItem toolTipItem13 = new ToolTipItem();
			ToolTipSeparatorItem toolTipSeparatorItem13 = new ToolTipSeparatorItem();
			ToolTipTitleItem toolTipTitleItem26 = new ToolTipTitleItem();
			SuperToolTip superToolTip14 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem27 = new ToolTipTitleItem();
			ToolTipItem toolTipItem14 = new ToolTipItem();
			ToolTipTitleItem toolTipTitleItem28 = new ToolTipTitleItem();
			ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemConfiguracion = new BarButtonItem();
			barButtonItemEmpresas = new BarButtonItem();
			ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemProveedores = new BarButtonItem();
			barButtonItemClientes = new BarButtonItem();
			ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemVerificarGenA69WS = new BarButtonItem();
			barButtonItemVerificacionIndA69WS = new BarButtonItem();
			barButtonItemVerificarGenA69BWS = new BarButtonItem();
			barButtonItemVerificacionIndA69BWS = new BarButtonItem();
			barButtonItemVerificarGenA69BBisWS = new BarButtonItem();
			barButtonItemVerificacionIndA69BBisWS = new BarButtonItem();
			ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemVerificacionGenA69Local = new BarButtonItem();
			barButtonItemVerificacionIndA69Local = new BarButtonItem();
			barButtonItemVerificacionGenA69BLocal = new BarButtonItem();
			barButtonItemVerificacionIndA69BLocal = new BarButtonItem();
			ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemDescargar = new BarButtonItem();
			barButtonItem5 = new BarButtonItem();
			barButtonItem6 = new BarButtonItem();
			ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemHistorialCSV = new BarButtonItem();
			barButtonItem1 = new BarButtonItem();
			barButtonItem2 = new BarButtonItem();
			barButtonItemHistorialRFC = new BarButtonItem();
			ribbonPageGroupBitacoras = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemBitacora69 = new BarButtonItem();
			barButtonItemBitacora69B = new BarButtonItem();
			barButtonItemVerificarGenA69BBis = new BarButtonItem();
			barButtonItemVerificacionIndA69BBis = new BarButtonItem();
			barButtonItem10 = new BarButtonItem();
			barButtonItem7 = new BarButtonItem();
			EventsButton = new BarButtonItem();
			ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemVerificacion = new BarButtonItem();
			ribbonPageReportes = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroupReportes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			barButtonItemConcentradoA69 = new BarButtonItem();
			barButtonItemConcentradoA69B = new BarButtonItem();
			barButtonItem8 = new BarButtonItem();
			barButtonItem9 = new BarButtonItem();
			((ISupportInitialize)RibbonControl).BeginInit();
			((ISupportInitialize)LargeImage).BeginInit();
			((ISupportInitialize)SmallImageStatus).BeginInit();
			((ISupportInitialize)MainApplicationMenu).BeginInit();
			SuspendLayout();
			// 
			// RibbonControl
			// 
			RibbonControl.ApplicationButtonImageOptions.Image = (System.Drawing.Image)resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image");
			RibbonControl.ApplicationCaption = "BlackListsNET";
			RibbonControl.ExpandCollapseItem.Id = 0;
			RibbonControl.Items.AddRange(new BarItem[]
			{
				barButtonItemConfiguracion, barButtonItemEmpresas, barButtonItemVerificacion, barButtonItemProveedores, barButtonItemClientes, barButtonItemVerificarGenA69WS, barButtonItemVerificacionIndA69WS, barButtonItemVerificacionGenA69Local, barButtonItemVerificacionIndA69Local, barButtonItemDescargar,
				barButtonItemHistorialCSV, barButtonItemHistorialRFC, barButtonItemConcentradoA69, barButtonItemConcentradoA69B, barButtonItemBitacora69, barButtonItemBitacora69B, barButtonItemVerificarGenA69BWS, barButtonItemVerificacionIndA69BWS, barButtonItemVerificacionGenA69BLocal, barButtonItemVerificacionIndA69BLocal,
				barButtonItem5, barButtonItem6, barButtonItem1, barButtonItem2, EventsButton, barButtonItemVerificarGenA69BBisWS, barButtonItemVerificacionIndA69BBisWS
			});
			RibbonControl.MaxItemId = 80;
			RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage3, ribbonPage1, ribbonPage2, ribbonPageReportes, ribbonPage4 });
			RibbonControl.SearchEditItem.Alignment = BarItemLinkAlignment.Left;
			RibbonControl.SearchEditItem.EditWidth = 150;
			RibbonControl.SearchEditItem.Id = -5000;
			RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			RibbonControl.Size = new System.Drawing.Size(1690, 143);
			RibbonControl.Toolbar.ShowCustomizeItem = false;
			RibbonControl.Click += new EventHandler(RibbonControl_Click);
			// 
			// MainDefaultLookAndFeel
			// 
			MainDefaultLookAndFeel.LookAndFeel.SkinName = "DevExpress Style";
			// 
			// LargeImage
			// 
			LargeImage.ImageStream = (ImageCollectionStreamer)resources.GetObject("LargeImage.ImageStream");
			LargeImage.Images.SetKeyName(0, "Documents New_32x32.png");
			LargeImage.Images.SetKeyName(1, "Documents Timestamp_32x32.png");
			LargeImage.Images.SetKeyName(2, "Documents Check Out_32x32.png");
			LargeImage.Images.SetKeyName(3, "Documents Check_32x32.png");
			LargeImage.Images.SetKeyName(4, "Documents Delete_32x32.png");
			LargeImage.Images.SetKeyName(5, "Perspective Save Configuration_32x32.png");
			LargeImage.Images.SetKeyName(6, "Group_32x32.png");
			LargeImage.Images.SetKeyName(7, "Shipping 2.png");
			LargeImage.Images.SetKeyName(8, "Software.png");
			LargeImage.Images.SetKeyName(9, "Bank 2 Add_32x32.png");
			LargeImage.Images.SetKeyName(10, "Building_32x32.png");
			LargeImage.Images.SetKeyName(11, "Graphic-Design_32x32.png");
			LargeImage.Images.SetKeyName(12, "Industrial_32x32.png");
			LargeImage.Images.SetKeyName(13, "Industrial-2_32x32.png");
			LargeImage.Images.SetKeyName(14, "Mathematics_32x32.png");
			LargeImage.Images.SetKeyName(15, "Printing-and-Publishing_32x32.png");
			LargeImage.Images.SetKeyName(16, "Security_32x32.png");
			LargeImage.Images.SetKeyName(17, "Mail List.png");
			LargeImage.Images.SetKeyName(18, "Logout.png");
			LargeImage.Images.SetKeyName(19, "Check Book.png");
			LargeImage.Images.SetKeyName(20, "confg_32.png");
			LargeImage.Images.SetKeyName(21, "borules_32x32.png");
			LargeImage.Images.SetKeyName(22, "A69.png");
			LargeImage.Images.SetKeyName(23, "A69B.png");
			LargeImage.Images.SetKeyName(24, "A69BWS.png");
			LargeImage.Images.SetKeyName(25, "A69ws.png");
			LargeImage.Images.SetKeyName(26, "DownSAT.png");
			LargeImage.Images.SetKeyName(27, "RFCX32_2.png");
			LargeImage.Images.SetKeyName(28, "ConcentradoA69.png");
			LargeImage.Images.SetKeyName(29, "ConcentradoA69B.png");
			LargeImage.Images.SetKeyName(30, "bitacora69.png");
			LargeImage.Images.SetKeyName(31, "bitacora69b.png");
			LargeImage.Images.SetKeyName(32, "bitacora69.png");
			LargeImage.Images.SetKeyName(33, "bitacora69b.png");
			LargeImage.Images.SetKeyName(34, "DownDOF.png");
			LargeImage.Images.SetKeyName(35, "DownNOT.png");
			LargeImage.Images.SetKeyName(36, "DownloadDOF.png");
			LargeImage.Images.SetKeyName(37, "DownloadNOT.png");
			LargeImage.Images.SetKeyName(38, "HistorialSAT_New.png");
			LargeImage.Images.SetKeyName(39, "HISTORIAL DOF.png");
			LargeImage.Images.SetKeyName(40, "HISTORIAL NOT.png");
			LargeImage.Images.SetKeyName(41, "A69BBisWS.png");
			// 
			// SmallImageStatus
			// 
			SmallImageStatus.ImageStream = (ImageCollectionStreamer)resources.GetObject("SmallImageStatus.ImageStream");
			SmallImageStatus.Images.SetKeyName(0, "User 3_12x12.png");
			SmallImageStatus.Images.SetKeyName(1, "Software.png");
			SmallImageStatus.Images.SetKeyName(2, "Window.png");
			SmallImageStatus.Images.SetKeyName(3, "Symbol New.png");
			SmallImageStatus.Images.SetKeyName(4, "Symbol Information 2.png");
			SmallImageStatus.Images.SetKeyName(5, "Email Edit 2.png");
			SmallImageStatus.Images.SetKeyName(6, "Flag.png");
			// 
			// XtraMinetraToolBar1
			// 
			XtraMinetraToolBar1.Location = new System.Drawing.Point(1643, 143);
			XtraMinetraToolBar1.Size = new System.Drawing.Size(47, 547);
			// 
			// ribbonPage1
			// 
			ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
			ribbonPage1.Name = "ribbonPage1";
			ribbonPage1.Text = "B. Configuración";
			// 
			// ribbonPageGroup1
			// 
			ribbonPageGroup1.ItemLinks.Add(barButtonItemConfiguracion);
			ribbonPageGroup1.ItemLinks.Add(barButtonItemEmpresas);
			ribbonPageGroup1.Name = "ribbonPageGroup1";
			ribbonPageGroup1.Text = "Configuración Basica";
			// 
			// barButtonItemConfiguracion
			// 
			barButtonItemConfiguracion.Caption = "Configuración General";
			barButtonItemConfiguracion.Id = 49;
			barButtonItemConfiguracion.ImageOptions.LargeImageIndex = 20;
			barButtonItemConfiguracion.Name = "barButtonItemConfiguracion";
			barButtonItemConfiguracion.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemConfiguracion.ItemClick += new ItemClickEventHandler(barButtonItemConfiguracion_ItemClick);
			// 
			// barButtonItemEmpresas
			// 
			barButtonItemEmpresas.Caption = "Empresa";
			barButtonItemEmpresas.Id = 50;
			barButtonItemEmpresas.ImageOptions.LargeImageIndex = 13;
			barButtonItemEmpresas.Name = "barButtonItemEmpresas";
			barButtonItemEmpresas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem1.Text = "Empresa";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Permite la captura de los datos de la empresa.";
			toolTipTitleItem2.LeftIndent = 6;
			toolTipTitleItem2.Text = "RalleNia";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			superToolTip1.Items.Add(toolTipSeparatorItem1);
			superToolTip1.Items.Add(toolTipTitleItem2);
			barButtonItemEmpresas.SuperTip = superToolTip1;
			barButtonItemEmpresas.ItemClick += new ItemClickEventHandler(barButtonItemEmpresas_ItemClick);
			// 
			// ribbonPage2
			// 
			ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup2 });
			ribbonPage2.Name = "ribbonPage2";
			ribbonPage2.Text = "C. Catálogos";
			// 
			// ribbonPageGroup2
			// 
			ribbonPageGroup2.ItemLinks.Add(barButtonItemProveedores);
			ribbonPageGroup2.ItemLinks.Add(barButtonItemClientes);
			ribbonPageGroup2.Name = "ribbonPageGroup2";
			ribbonPageGroup2.Text = "Catálogos";
			// 
			// barButtonItemProveedores
			// 
			barButtonItemProveedores.Caption = "Proveedores";
			barButtonItemProveedores.Id = 52;
			barButtonItemProveedores.ImageOptions.LargeImageIndex = 6;
			barButtonItemProveedores.Name = "barButtonItemProveedores";
			barButtonItemProveedores.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem3.Text = "Proveedores";
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Catálogo de Proveedores.";
			toolTipTitleItem4.LeftIndent = 6;
			toolTipTitleItem4.Text = "RalleNia";
			superToolTip2.Items.Add(toolTipTitleItem3);
			superToolTip2.Items.Add(toolTipItem2);
			superToolTip2.Items.Add(toolTipSeparatorItem2);
			superToolTip2.Items.Add(toolTipTitleItem4);
			barButtonItemProveedores.SuperTip = superToolTip2;
			barButtonItemProveedores.ItemClick += new ItemClickEventHandler(barButtonItemProveedores_ItemClick);
			// 
			// barButtonItemClientes
			// 
			barButtonItemClientes.Caption = "Clientes";
			barButtonItemClientes.Id = 53;
			barButtonItemClientes.ImageOptions.LargeImageIndex = 6;
			barButtonItemClientes.Name = "barButtonItemClientes";
			barButtonItemClientes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem5.Text = "Clientes";
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Catálogo de Clientes.";
			toolTipTitleItem6.LeftIndent = 6;
			toolTipTitleItem6.Text = "RalleNia";
			superToolTip3.Items.Add(toolTipTitleItem5);
			superToolTip3.Items.Add(toolTipItem3);
			superToolTip3.Items.Add(toolTipSeparatorItem3);
			superToolTip3.Items.Add(toolTipTitleItem6);
			barButtonItemClientes.SuperTip = superToolTip3;
			barButtonItemClientes.ItemClick += new ItemClickEventHandler(barButtonItemClientes_ItemClick);
			// 
			// ribbonPage3
			// 
			ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup3, ribbonPageGroup5, ribbonPageGroup6, ribbonPageGroup7, ribbonPageGroupBitacoras });
			ribbonPage3.Name = "ribbonPage3";
			ribbonPage3.Text = "A. Operacion";
			// 
			// ribbonPageGroup3
			// 
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificarGenA69WS);
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificacionIndA69WS);
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificarGenA69BWS);
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificacionIndA69BWS);
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificarGenA69BBisWS);
			ribbonPageGroup3.ItemLinks.Add(barButtonItemVerificacionIndA69BBisWS);
			ribbonPageGroup3.Name = "ribbonPageGroup3";
			ribbonPageGroup3.Text = "Verifcación x WebService";
			// 
			// barButtonItemVerificarGenA69WS
			// 
			barButtonItemVerificarGenA69WS.Caption = "General Artículo 69";
			barButtonItemVerificarGenA69WS.Id = 54;
			barButtonItemVerificarGenA69WS.ImageOptions.LargeImageIndex = 25;
			barButtonItemVerificarGenA69WS.Name = "barButtonItemVerificarGenA69WS";
			barButtonItemVerificarGenA69WS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem7.Text = "Verificación Artículo 69 WS";
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Permite validar si los RFCs de Proveedores o Clientes, se encuentrar en las publicaciones de listas negras del SAT (Artículo 69), via web service.";
			toolTipTitleItem8.LeftIndent = 6;
			toolTipTitleItem8.Text = "RalleNia";
			superToolTip4.Items.Add(toolTipTitleItem7);
			superToolTip4.Items.Add(toolTipItem4);
			superToolTip4.Items.Add(toolTipSeparatorItem4);
			superToolTip4.Items.Add(toolTipTitleItem8);
			barButtonItemVerificarGenA69WS.SuperTip = superToolTip4;
			barButtonItemVerificarGenA69WS.ItemClick += new ItemClickEventHandler(barButtonItemVerificarGenA69WS_ItemClick);
			// 
			// barButtonItemVerificacionIndA69WS
			// 
			barButtonItemVerificacionIndA69WS.Caption = "Individual Artículo 69";
			barButtonItemVerificacionIndA69WS.Id = 55;
			barButtonItemVerificacionIndA69WS.ImageOptions.LargeImageIndex = 25;
			barButtonItemVerificacionIndA69WS.Name = "barButtonItemVerificacionIndA69WS";
			barButtonItemVerificacionIndA69WS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem9.Text = "Verificación Artículo 69B.";
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Permite validar si los RFCs de Proveedores o Clientes, se encuentrar en las publicaciones de listas negras del SAT(Artículo 69B) , via web service.";
			toolTipTitleItem10.LeftIndent = 6;
			toolTipTitleItem10.Text = "RalleNia";
			superToolTip5.Items.Add(toolTipTitleItem9);
			superToolTip5.Items.Add(toolTipItem5);
			superToolTip5.Items.Add(toolTipSeparatorItem5);
			superToolTip5.Items.Add(toolTipTitleItem10);
			barButtonItemVerificacionIndA69WS.SuperTip = superToolTip5;
			barButtonItemVerificacionIndA69WS.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionIndA69WS_ItemClick);
			// 
			// barButtonItemVerificarGenA69BWS
			// 
			barButtonItemVerificarGenA69BWS.Caption = "General Artículo 69B";
			barButtonItemVerificarGenA69BWS.Id = 65;
			barButtonItemVerificarGenA69BWS.ImageOptions.LargeImageIndex = 24;
			barButtonItemVerificarGenA69BWS.Name = "barButtonItemVerificarGenA69BWS";
			barButtonItemVerificarGenA69BWS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemVerificarGenA69BWS.ItemClick += new ItemClickEventHandler(barButtonItemVerificarGenA69BWS_ItemClick);
			// 
			// barButtonItemVerificacionIndA69BWS
			// 
			barButtonItemVerificacionIndA69BWS.Caption = "Individual Artículo 69B";
			barButtonItemVerificacionIndA69BWS.Id = 66;
			barButtonItemVerificacionIndA69BWS.ImageOptions.LargeImageIndex = 24;
			barButtonItemVerificacionIndA69BWS.Name = "barButtonItemVerificacionIndA69BWS";
			barButtonItemVerificacionIndA69BWS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemVerificacionIndA69BWS.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionIndA69BWS_ItemClick);
			// 
			// barButtonItemVerificarGenA69BBisWS
			// 
			barButtonItemVerificarGenA69BBisWS.Caption = "General Artículo 69B Bis";
			barButtonItemVerificarGenA69BBisWS.Id = 74;
			barButtonItemVerificarGenA69BBisWS.ImageOptions.LargeImageIndex = 41;
			barButtonItemVerificarGenA69BBisWS.Name = "barButtonItemVerificarGenA69BBisWS";
			barButtonItemVerificarGenA69BBisWS.ItemClick += new ItemClickEventHandler(barButtonItemVerificarGenA69BBisWS_ItemClick);
			// 
			// barButtonItemVerificacionIndA69BBisWS
			// 
			barButtonItemVerificacionIndA69BBisWS.Caption = "Individual Artículo 69B Bis";
			barButtonItemVerificacionIndA69BBisWS.Id = 75;
			barButtonItemVerificacionIndA69BBisWS.ImageOptions.LargeImageIndex = 41;
			barButtonItemVerificacionIndA69BBisWS.Name = "barButtonItemVerificacionIndA69BBisWS";
			barButtonItemVerificacionIndA69BBisWS.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionIndA69BBisWS_ItemClick);
			// 
			// ribbonPageGroup5
			// 
			ribbonPageGroup5.ItemLinks.Add(barButtonItemVerificacionGenA69Local);
			ribbonPageGroup5.ItemLinks.Add(barButtonItemVerificacionIndA69Local);
			ribbonPageGroup5.ItemLinks.Add(barButtonItemVerificacionGenA69BLocal);
			ribbonPageGroup5.ItemLinks.Add(barButtonItemVerificacionIndA69BLocal);
			ribbonPageGroup5.Name = "ribbonPageGroup5";
			ribbonPageGroup5.Text = "Verificación Local";
			// 
			// barButtonItemVerificacionGenA69Local
			// 
			barButtonItemVerificacionGenA69Local.Caption = "General Artículo 69";
			barButtonItemVerificacionGenA69Local.Id = 56;
			barButtonItemVerificacionGenA69Local.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
			barButtonItemVerificacionGenA69Local.ImageOptions.LargeImageIndex = 22;
			barButtonItemVerificacionGenA69Local.Name = "barButtonItemVerificacionGenA69Local";
			barButtonItemVerificacionGenA69Local.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			toolTipTitleItem11.Text = "Verificación Artículo 69";
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Permite validar si los RFCs de Proveedores o Clientes, se encuentrar en las publicaciones de listas negras del SAT (Artículo 69), mediante las listas descargadas en local.";
			toolTipTitleItem12.LeftIndent = 6;
			toolTipTitleItem12.Text = "RalleNia";
			superToolTip6.Items.Add(toolTipTitleItem11);
			superToolTip6.Items.Add(toolTipItem6);
			superToolTip6.Items.Add(toolTipSeparatorItem6);
			superToolTip6.Items.Add(toolTipTitleItem12);
			barButtonItemVerificacionGenA69Local.SuperTip = superToolTip6;
			barButtonItemVerificacionGenA69Local.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionGenA69Local_ItemClick);
			// 
			// barButtonItemVerificacionIndA69Local
			// 
			barButtonItemVerificacionIndA69Local.Caption = "Individual  Artículo69";
			barButtonItemVerificacionIndA69Local.Id = 57;
			barButtonItemVerificacionIndA69Local.ImageOptions.LargeImageIndex = 22;
			barButtonItemVerificacionIndA69Local.Name = "barButtonItemVerificacionIndA69Local";
			barButtonItemVerificacionIndA69Local.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem13.Text = "Verificación Artículo 69B";
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Permite validar si los RFCs de Proveedores o Clientes, se encuentrar en las publicaciones de listas negras del SAT (Artículo 69B), mediante las listas descargadas en local.";
			toolTipTitleItem14.LeftIndent = 6;
			toolTipTitleItem14.Text = "RalleNia";
			superToolTip7.Items.Add(toolTipTitleItem13);
			superToolTip7.Items.Add(toolTipItem7);
			superToolTip7.Items.Add(toolTipSeparatorItem7);
			superToolTip7.Items.Add(toolTipTitleItem14);
			barButtonItemVerificacionIndA69Local.SuperTip = superToolTip7;
			barButtonItemVerificacionIndA69Local.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionIndA69Local_ItemClick);
			// 
			// barButtonItemVerificacionGenA69BLocal
			// 
			barButtonItemVerificacionGenA69BLocal.Caption = "General Artículo 69B";
			barButtonItemVerificacionGenA69BLocal.Id = 67;
			barButtonItemVerificacionGenA69BLocal.ImageOptions.LargeImageIndex = 23;
			barButtonItemVerificacionGenA69BLocal.Name = "barButtonItemVerificacionGenA69BLocal";
			barButtonItemVerificacionGenA69BLocal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemVerificacionGenA69BLocal.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionGenA69BLocal_ItemClick);
			// 
			// barButtonItemVerificacionIndA69BLocal
			// 
			barButtonItemVerificacionIndA69BLocal.Caption = "Individual  Artículo69B";
			barButtonItemVerificacionIndA69BLocal.Id = 68;
			barButtonItemVerificacionIndA69BLocal.ImageOptions.LargeImageIndex = 23;
			barButtonItemVerificacionIndA69BLocal.Name = "barButtonItemVerificacionIndA69BLocal";
			barButtonItemVerificacionIndA69BLocal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemVerificacionIndA69BLocal.ItemClick += new ItemClickEventHandler(barButtonItemVerificacionIndA69BLocal_ItemClick);
			// 
			// ribbonPageGroup6
			// 
			ribbonPageGroup6.ItemLinks.Add(barButtonItemDescargar);
			ribbonPageGroup6.ItemLinks.Add(barButtonItem5);
			ribbonPageGroup6.ItemLinks.Add(barButtonItem6);
			ribbonPageGroup6.Name = "ribbonPageGroup6";
			ribbonPageGroup6.Text = "Descarga Local";
			// 
			// barButtonItemDescargar
			// 
			barButtonItemDescargar.Caption = "Descargar SAT Local";
			barButtonItemDescargar.Id = 58;
			barButtonItemDescargar.ImageOptions.LargeImageIndex = 26;
			barButtonItemDescargar.Name = "barButtonItemDescargar";
			barButtonItemDescargar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem15.Text = "Descargar LN Local.";
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = "Permite descargar las listas negras en un proyecto local, para la verificación del artículo 69 o 69B.";
			toolTipTitleItem16.LeftIndent = 6;
			toolTipTitleItem16.Text = "RalleNia";
			superToolTip8.Items.Add(toolTipTitleItem15);
			superToolTip8.Items.Add(toolTipItem8);
			superToolTip8.Items.Add(toolTipSeparatorItem8);
			superToolTip8.Items.Add(toolTipTitleItem16);
			barButtonItemDescargar.SuperTip = superToolTip8;
			barButtonItemDescargar.ItemClick += new ItemClickEventHandler(barButtonItemDescargar_ItemClick);
			// 
			// barButtonItem5
			// 
			barButtonItem5.Caption = "Descargar DOF Local";
			barButtonItem5.Id = 69;
			barButtonItem5.ImageOptions.LargeImageIndex = 36;
			barButtonItem5.Name = "barButtonItem5";
			barButtonItem5.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItem5.ItemClick += new ItemClickEventHandler(barButtonItem5_ItemClick);
			// 
			// barButtonItem6
			// 
			barButtonItem6.Caption = "Descargar NOT Local";
			barButtonItem6.Id = 70;
			barButtonItem6.ImageOptions.LargeImageIndex = 37;
			barButtonItem6.Name = "barButtonItem6";
			barButtonItem6.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItem6.ItemClick += new ItemClickEventHandler(barButtonItem6_ItemClick);
			// 
			// ribbonPageGroup7
			// 
			ribbonPageGroup7.ItemLinks.Add(barButtonItemHistorialCSV);
			ribbonPageGroup7.ItemLinks.Add(barButtonItem1);
			ribbonPageGroup7.ItemLinks.Add(barButtonItem2);
			ribbonPageGroup7.ItemLinks.Add(barButtonItemHistorialRFC);
			ribbonPageGroup7.Name = "ribbonPageGroup7";
			ribbonPageGroup7.Text = "Historial";
			// 
			// barButtonItemHistorialCSV
			// 
			barButtonItemHistorialCSV.Caption = "Historial Archivos SAT";
			barButtonItemHistorialCSV.Id = 59;
			barButtonItemHistorialCSV.ImageOptions.LargeImageIndex = 38;
			barButtonItemHistorialCSV.Name = "barButtonItemHistorialCSV";
			barButtonItemHistorialCSV.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem17.Text = "Historial Archivos SAT";
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = "Permite descargar un respaldo de las publicaciones de listas negras desde el servidor de LORVAVEX.";
			toolTipTitleItem18.LeftIndent = 6;
			toolTipTitleItem18.Text = "RalleNia";
			superToolTip9.Items.Add(toolTipTitleItem17);
			superToolTip9.Items.Add(toolTipItem9);
			superToolTip9.Items.Add(toolTipSeparatorItem9);
			superToolTip9.Items.Add(toolTipTitleItem18);
			barButtonItemHistorialCSV.SuperTip = superToolTip9;
			barButtonItemHistorialCSV.ItemClick += new ItemClickEventHandler(barButtonItemHistorialCSV_ItemClick);
			// 
			// barButtonItem1
			// 
			barButtonItem1.Caption = "Historial Oficios  DOF";
			barButtonItem1.Id = 71;
			barButtonItem1.ImageOptions.LargeImageIndex = 39;
			barButtonItem1.Name = "barButtonItem1";
			barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItem1.ItemClick += new ItemClickEventHandler(barButtonItem1_ItemClick);
			// 
			// barButtonItem2
			// 
			barButtonItem2.Caption = "Historial Oficios  NOT.";
			barButtonItem2.Id = 72;
			barButtonItem2.ImageOptions.LargeImageIndex = 40;
			barButtonItem2.Name = "barButtonItem2";
			barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItem2.ItemClick += new ItemClickEventHandler(barButtonItem2_ItemClick);
			// 
			// barButtonItemHistorialRFC
			// 
			barButtonItemHistorialRFC.Caption = "Historial RFC";
			barButtonItemHistorialRFC.Id = 60;
			barButtonItemHistorialRFC.ImageOptions.LargeImageIndex = 27;
			barButtonItemHistorialRFC.Name = "barButtonItemHistorialRFC";
			barButtonItemHistorialRFC.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem19.Text = "Historial RFC";
			toolTipItem10.LeftIndent = 6;
			toolTipItem10.Text = "Permite verificar el historial de uno o mas RFCs en las publicaciones del SAT.";
			toolTipTitleItem20.LeftIndent = 6;
			toolTipTitleItem20.Text = "RalleNia";
			superToolTip10.Items.Add(toolTipTitleItem19);
			superToolTip10.Items.Add(toolTipItem10);
			superToolTip10.Items.Add(toolTipSeparatorItem10);
			superToolTip10.Items.Add(toolTipTitleItem20);
			barButtonItemHistorialRFC.SuperTip = superToolTip10;
			barButtonItemHistorialRFC.ItemClick += new ItemClickEventHandler(barButtonItemHistorialRFC_ItemClick);
			// 
			// ribbonPageGroupBitacoras
			// 
			ribbonPageGroupBitacoras.ItemLinks.Add(barButtonItemBitacora69);
			ribbonPageGroupBitacoras.ItemLinks.Add(barButtonItemBitacora69B);
			ribbonPageGroupBitacoras.Name = "ribbonPageGroupBitacoras";
			ribbonPageGroupBitacoras.Text = "Bitácoras";
			// 
			// barButtonItemBitacora69
			// 
			barButtonItemBitacora69.Caption = "Bitácora Verificación 69 x División";
			barButtonItemBitacora69.Id = 63;
			barButtonItemBitacora69.ImageOptions.LargeImageIndex = 30;
			barButtonItemBitacora69.Name = "barButtonItemBitacora69";
			barButtonItemBitacora69.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem21.Text = "Bitácora Verificación 69 x División.";
			toolTipItem11.LeftIndent = 6;
			toolTipItem11.Text = "Permite obtener las bitácoras de verificación de varios proyectos x división del artículo 69.";
			toolTipTitleItem22.LeftIndent = 6;
			toolTipTitleItem22.Text = "RalleNia";
			superToolTip11.Items.Add(toolTipTitleItem21);
			superToolTip11.Items.Add(toolTipItem11);
			superToolTip11.Items.Add(toolTipSeparatorItem11);
			superToolTip11.Items.Add(toolTipTitleItem22);
			barButtonItemBitacora69.SuperTip = superToolTip11;
			barButtonItemBitacora69.ItemClick += new ItemClickEventHandler(barButtonItemBitacora69_ItemClick);
			// 
			// barButtonItemBitacora69B
			// 
			barButtonItemBitacora69B.Caption = "Bitácora Verificación 69B x División";
			barButtonItemBitacora69B.Id = 64;
			barButtonItemBitacora69B.ImageOptions.LargeImageIndex = 31;
			barButtonItemBitacora69B.Name = "barButtonItemBitacora69B";
			barButtonItemBitacora69B.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem23.Text = "Bitácora Verificación 69B x División.";
			toolTipItem12.LeftIndent = 6;
			toolTipItem12.Text = "Permite obtener las bitácoras de verificación de varios proyectos x división del artículo 69B.";
			toolTipTitleItem24.LeftIndent = 6;
			toolTipTitleItem24.Text = "RalleNia";
			superToolTip12.Items.Add(toolTipTitleItem23);
			superToolTip12.Items.Add(toolTipItem12);
			superToolTip12.Items.Add(toolTipSeparatorItem12);
			superToolTip12.Items.Add(toolTipTitleItem24);
			barButtonItemBitacora69B.SuperTip = superToolTip12;
			barButtonItemBitacora69B.ItemClick += new ItemClickEventHandler(barButtonItemBitacora69B_ItemClick);
			// 
			// barButtonItemVerificarGenA69BBis
			// 
			barButtonItemVerificarGenA69BBis.Caption = "General Artículo 69B Bis";
			barButtonItemVerificarGenA69BBis.Enabled = false;
			barButtonItemVerificarGenA69BBis.Id = 76;
			barButtonItemVerificarGenA69BBis.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemVerificarGenA69BBis.ImageOptions.Image");
			barButtonItemVerificarGenA69BBis.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItemVerificarGenA69BBis.ImageOptions.LargeImage");
			barButtonItemVerificarGenA69BBis.Name = "barButtonItemVerificarGenA69BBis";
			// 
			// barButtonItemVerificacionIndA69BBis
			// 
			barButtonItemVerificacionIndA69BBis.Caption = "Individual Artículo 69B Bis";
			barButtonItemVerificacionIndA69BBis.Enabled = false;
			barButtonItemVerificacionIndA69BBis.Id = 77;
			barButtonItemVerificacionIndA69BBis.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemVerificacionIndA69BBis.ImageOptions.Image");
			barButtonItemVerificacionIndA69BBis.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItemVerificacionIndA69BBis.ImageOptions.LargeImage");
			barButtonItemVerificacionIndA69BBis.Name = "barButtonItemVerificacionIndA69BBis";
			// 
			// barButtonItem10
			// 
			barButtonItem10.Caption = "Bitácora Verificación 69B Bis x División";
			barButtonItem10.Id = 79;
			barButtonItem10.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem10.ImageOptions.Image");
			barButtonItem10.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem10.ImageOptions.LargeImage");
			barButtonItem10.Name = "barButtonItem10";
			// 
			// barButtonItem7
			// 
			barButtonItem7.Caption = "Bitácora Verificación 69B Bis x División";
			barButtonItem7.Id = 78;
			barButtonItem7.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem7.ImageOptions.Image");
			barButtonItem7.Name = "barButtonItem7";
			// 
			// EventsButton
			// 
			EventsButton.Caption = "Eventos Artículo 69B";
			EventsButton.Id = 73;
			EventsButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("EventsButton.ImageOptions.Image");
			EventsButton.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("EventsButton.ImageOptions.LargeImage");
			EventsButton.Name = "EventsButton";
			EventsButton.ItemClick += new ItemClickEventHandler(EventsButton_ItemClick);
			// 
			// ribbonPage4
			// 
			ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup4 });
			ribbonPage4.Name = "ribbonPage4";
			ribbonPage4.Text = "E. Procesos";
			// 
			// ribbonPageGroup4
			// 
			ribbonPageGroup4.ItemLinks.Add(barButtonItemVerificacion);
			ribbonPageGroup4.Name = "ribbonPageGroup4";
			ribbonPageGroup4.Text = "CHK";
			// 
			// barButtonItemVerificacion
			// 
			barButtonItemVerificacion.Caption = "Verificación de Tablas";
			barButtonItemVerificacion.Id = 51;
			barButtonItemVerificacion.ImageOptions.LargeImageIndex = 7;
			barButtonItemVerificacion.Name = "barButtonItemVerificacion";
			barButtonItemVerificacion.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			barButtonItemVerificacion.ItemClick += new ItemClickEventHandler(barButtonItemVerificacion_ItemClick);
			// 
			// ribbonPageReportes
			// 
			ribbonPageReportes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupReportes });
			ribbonPageReportes.Name = "ribbonPageReportes";
			ribbonPageReportes.Text = "D. Reportes";
			// 
			// ribbonPageGroupReportes
			// 
			ribbonPageGroupReportes.ItemLinks.Add(barButtonItemConcentradoA69);
			ribbonPageGroupReportes.ItemLinks.Add(barButtonItemConcentradoA69B);
			ribbonPageGroupReportes.ItemLinks.Add(EventsButton);
			ribbonPageGroupReportes.Name = "ribbonPageGroupReportes";
			ribbonPageGroupReportes.Text = "Reportes";
			// 
			// barButtonItemConcentradoA69
			// 
			barButtonItemConcentradoA69.Caption = "Concentrado X División Artículo 69.";
			barButtonItemConcentradoA69.Id = 61;
			barButtonItemConcentradoA69.ImageOptions.LargeImageIndex = 28;
			barButtonItemConcentradoA69.Name = "barButtonItemConcentradoA69";
			barButtonItemConcentradoA69.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem25.Text = "Concentrado X División Artículo 69.";
			toolTipItem13.LeftIndent = 6;
			toolTipItem13.Text = "Permite obtener un reporte x división de los RFCs de  todas las empresas configuradas del artículo 69.";
			toolTipTitleItem26.LeftIndent = 6;
			toolTipTitleItem26.Text = "RalleNia";
			superToolTip13.Items.Add(toolTipTitleItem25);
			superToolTip13.Items.Add(toolTipItem13);
			superToolTip13.Items.Add(toolTipSeparatorItem13);
			superToolTip13.Items.Add(toolTipTitleItem26);
			barButtonItemConcentradoA69.SuperTip = superToolTip13;
			barButtonItemConcentradoA69.ItemClick += new ItemClickEventHandler(barButtonItemConcentradoA69_ItemClick);
			// 
			// barButtonItemConcentradoA69B
			// 
			barButtonItemConcentradoA69B.Caption = "Concentrado X División Artículo 69B";
			barButtonItemConcentradoA69B.Id = 62;
			barButtonItemConcentradoA69B.ImageOptions.LargeImageIndex = 29;
			barButtonItemConcentradoA69B.Name = "barButtonItemConcentradoA69B";
			barButtonItemConcentradoA69B.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			toolTipTitleItem27.Text = "Concentrado X División Artículo 69B";
			toolTipItem14.LeftIndent = 6;
			toolTipItem14.Text = "Permite obtener un reporte x división de los RFCs de  todas las empresas configuradas del artículo 69B.";
			toolTipTitleItem28.LeftIndent = 6;
			toolTipTitleItem28.Text = "RalleNia";
			superToolTip14.Items.Add(toolTipTitleItem27);
			superToolTip14.Items.Add(toolTipItem14);
			superToolTip14.Items.Add(toolTipTitleItem28);
			barButtonItemConcentradoA69B.SuperTip = superToolTip14;
			barButtonItemConcentradoA69B.ItemClick += new ItemClickEventHandler(barButtonItemConcentradoA69B_ItemClick);
			// 
			// barButtonItem8
			// 
			barButtonItem8.Caption = "General Artículo 69B";
			barButtonItem8.Id = 67;
			barButtonItem8.ImageOptions.LargeImageIndex = 23;
			barButtonItem8.Name = "barButtonItem8";
			barButtonItem8.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// barButtonItem9
			// 
			barButtonItem9.Caption = "General Artículo 69B";
			barButtonItem9.Id = 67;
			barButtonItem9.ImageOptions.LargeImageIndex = 23;
			barButtonItem9.Name = "barButtonItem9";
			barButtonItem9.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// BlackListMainForm
			// 
			Appearance.Image = (System.Drawing.Image)resources.GetObject("xLNM100010.Appearance.Image");
			Appearance.Options.UseImage = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1690, 721);
			Cursor = Cursors.Default;
			IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("xLNM100010.IconOptions.Icon");
			Location = new System.Drawing.Point(0, 0);
			Name = "BlackListMainForm";
			Text = "BlackList";
			Load += new EventHandler(BlackListMainForm_Load);
			((ISupportInitialize)RibbonControl).EndInit();
			((ISupportInitialize)LargeImage).EndInit();
			((ISupportInitialize)SmallImageStatus).EndInit();
			((ISupportInitialize)MainApplicationMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
