using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA.WinForms;

namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Ribbon LargeImageIndex values point into imageCollection2, not imageCollection1; new bar
        /// item Ids must stay below MaxItemId (30).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlackListVerificationForm2));
            ribbonPageVerificacion = new RibbonPage();
            ribbonPageGroupOpciones = new RibbonPageGroup();
            barButtonItemVerificar = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            VisualizarbarLargeButton = new BarButtonItem();
            bbEnviarMail = new BarButtonItem();
            barButtonItemAcuse = new BarButtonItem();
            barButtonItemHistorialO = new BarButtonItem();
            ribbonPageGroup1 = new RibbonPageGroup();
            barButtonItemComprobantesGuardata = new BarButtonItem();
            barButtonItemComprobantesAuditaNET = new BarButtonItem();
            ribbonPageGroupRFC = new RibbonPageGroup();
            DigitalizacionbarLargeButtonItem = new BarButtonItem();
            ribbonPageGroupEstatus = new RibbonPageGroup();
            EstInvestbarSubItem = new BarSubItem();
            barButtonItemEstatusG = new BarSubItem();
            ribbonPageGroup3 = new RibbonPageGroup();
            barButtonItemExportar = new BarButtonItem();
            ExportPDFbarButtonItem = new BarButtonItem();
            imageCollection1 = new ImageCollection(components);
            layoutControl1 = new LayoutControl();
            LabelFechaDescargaNOT = new LabelControl();
            labelControlDateDescargaNOT = new LabelControl();
            LabelFechaDescargaDOF = new LabelControl();
            labelControlDateDescargaDOF = new LabelControl();
            panelControl3 = new PanelControl();
            layoutControl4 = new LayoutControl();
            textBoxRfcs = new System.Windows.Forms.TextBox();
            simpleButtonLimpiar = new SimpleButton();
            labelControl6 = new LabelControl();
            layoutControlGroup4 = new LayoutControlGroup();
            layoutControlItem7 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            layoutControlItem8 = new LayoutControlItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem5 = new EmptySpaceItem();
            layoutControlItem9 = new LayoutControlItem();
            LabelUltimaVerificacion = new LabelControl();
            labelControlDateVerificacion = new LabelControl();
            LabelFechaDescargaSAT = new LabelControl();
            xtraTabControl = new XtraTabControl();
            xtraTabPageResumen = new XtraTabPage();
            gridControlResumen = new GridControl();
            gridViewResumen = new GridView();
            xtraTabPageSAT = new XtraTabPage();
            gridControlIndividual = new GridControl();
            gridViewIndividual = new GridView();
            repositoryItemCheckEditAdjuntoIndividual = new RepositoryItemCheckEdit();
            repositoryItemCheckEditMarcarIndividual = new RepositoryItemCheckEdit();
            xtraTabPageDOF = new XtraTabPage();
            layoutControl5 = new LayoutControl();
            gridControlDOF = new GridControl();
            gridViewDOF = new GridView();
            layoutControlGroup5 = new LayoutControlGroup();
            layoutControlItem4 = new LayoutControlItem();
            xtraTabPageNot = new XtraTabPage();
            layoutControl6 = new LayoutControl();
            gridControlNotificaciones = new GridControl();
            gridViewNotificaciones = new GridView();
            layoutControlGroup6 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            labelDescargaSAT = new LabelControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem6 = new EmptySpaceItem();
            layoutControlItem11 = new LayoutControlItem();
            emptySpaceItem7 = new EmptySpaceItem();
            layoutControlItem10 = new LayoutControlItem();
            layoutControlItem12 = new LayoutControlItem();
            layoutControlItem13 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            emptySpaceItem8 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlItem15 = new LayoutControlItem();
            layoutControlItem16 = new LayoutControlItem();
            repositoryItemCheckedComboBoxEditMarcar = new RepositoryItemCheckedComboBoxEdit();
            simpleSeparator1 = new SimpleSeparator();
            imageCollection2 = new ImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).BeginInit();
            ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl4)).BeginInit();
            layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).BeginInit();
            xtraTabControl.SuspendLayout();
            xtraTabPageResumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewResumen)).BeginInit();
            xtraTabPageSAT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditAdjuntoIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditMarcarIndividual)).BeginInit();
            xtraTabPageDOF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl5)).BeginInit();
            layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlDOF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDOF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            xtraTabPageNot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl6)).BeginInit();
            layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlNotificaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewNotificaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckedComboBoxEditMarcar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection2)).BeginInit();
            SuspendLayout();
            // 
            // RibbonControl
            // 
            RibbonControl.ApplicationButtonImageOptions.Image = (Image)resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image");
            RibbonControl.ExpandCollapseItem.Id = 0;
            RibbonControl.Items.AddRange(new BarItem[] {
                barButtonItemCancelar,
                barButtonItemVerificar,
                barButtonItemExportar,
                VisualizarbarLargeButton,
                bbEnviarMail,
                DigitalizacionbarLargeButtonItem,
                ExportPDFbarButtonItem,
                EstInvestbarSubItem,
                barButtonItemComprobantesGuardata,
                barButtonItemComprobantesAuditaNET,
                barButtonItemAcuse,
                barButtonItemHistorialO,
                barButtonItemEstatusG});
            RibbonControl.LargeImages = imageCollection2;
            RibbonControl.MaxItemId = 30;
            RibbonControl.Pages.AddRange(new RibbonPage[] { ribbonPageVerificacion });
            RibbonControl.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
            RibbonControl.SearchEditItem.EditWidth = 150;
            RibbonControl.SearchEditItem.Id = -5000;
            RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            RibbonControl.Size = new Size(865, 130);
            RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            ClientPanel.Controls.Add(layoutControl1);
            ClientPanel.Location = new Point(0, 130);
            ClientPanel.Size = new Size(865, 438);
            // 
            // GeneralSmallImageCollection
            // 
            GeneralSmallImageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("GeneralSmallImageCollection.ImageStream");
            GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPageVerificacion
            // 
            ribbonPageVerificacion.Groups.AddRange(new RibbonPageGroup[] {
                ribbonPageGroupOpciones,
                ribbonPageGroup1,
                ribbonPageGroupRFC,
                ribbonPageGroupEstatus,
                ribbonPageGroup3});
            ribbonPageVerificacion.Name = "ribbonPageVerificacion";
            ribbonPageVerificacion.Text = "Opciones";
            // 
            // ribbonPageGroupOpciones
            // 
            ribbonPageGroupOpciones.ItemLinks.Add(barButtonItemVerificar);
            ribbonPageGroupOpciones.ItemLinks.Add(barButtonItemCancelar);
            ribbonPageGroupOpciones.ItemLinks.Add(VisualizarbarLargeButton);
            ribbonPageGroupOpciones.ItemLinks.Add(bbEnviarMail);
            ribbonPageGroupOpciones.ItemLinks.Add(barButtonItemAcuse);
            ribbonPageGroupOpciones.ItemLinks.Add(barButtonItemHistorialO);
            ribbonPageGroupOpciones.Name = "ribbonPageGroupOpciones";
            ribbonPageGroupOpciones.Text = "Verificar";
            // 
            // barButtonItemVerificar
            // 
            barButtonItemVerificar.Caption = "Verificar";
            barButtonItemVerificar.Id = 10;
            barButtonItemVerificar.ImageOptions.LargeImageIndex = 1;
            barButtonItemVerificar.Name = "barButtonItemVerificar";
            barButtonItemVerificar.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemVerificar.ItemClick += new ItemClickEventHandler(barButtonItemVerificar_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            barButtonItemCancelar.Caption = "Cancelar";
            barButtonItemCancelar.Id = 9;
            barButtonItemCancelar.ImageOptions.LargeImageIndex = 0;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemCancelar.Visibility = BarItemVisibility.OnlyInCustomizing;
            // 
            // VisualizarbarLargeButton
            // 
            VisualizarbarLargeButton.Caption = "Visualizar";
            VisualizarbarLargeButton.Id = 12;
            VisualizarbarLargeButton.ImageOptions.LargeImageIndex = 5;
            VisualizarbarLargeButton.Name = "VisualizarbarLargeButton";
            VisualizarbarLargeButton.RibbonStyle = RibbonItemStyles.Large;
            VisualizarbarLargeButton.Visibility = BarItemVisibility.OnlyInCustomizing;
            // 
            // bbEnviarMail
            // 
            bbEnviarMail.Caption = "Enviar Correo";
            bbEnviarMail.Id = 13;
            bbEnviarMail.ImageOptions.LargeImageIndex = 4;
            bbEnviarMail.Name = "bbEnviarMail";
            bbEnviarMail.RibbonStyle = RibbonItemStyles.Large;
            bbEnviarMail.ItemClick += new ItemClickEventHandler(bbEnviarMail_ItemClick);
            // 
            // barButtonItemAcuse
            // 
            barButtonItemAcuse.Caption = "Acuse de Verificación";
            barButtonItemAcuse.Enabled = false;
            barButtonItemAcuse.Id = 26;
            barButtonItemAcuse.ImageOptions.LargeImageIndex = 2;
            barButtonItemAcuse.Name = "barButtonItemAcuse";
            barButtonItemAcuse.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemAcuse.ItemClick += new ItemClickEventHandler(barButtonItemAcuse_ItemClick);
            // 
            // barButtonItemHistorialO
            // 
            barButtonItemHistorialO.Caption = "Historial Oficios.";
            barButtonItemHistorialO.Id = 27;
            barButtonItemHistorialO.ImageOptions.LargeImageIndex = 3;
            barButtonItemHistorialO.Name = "barButtonItemHistorialO";
            barButtonItemHistorialO.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemHistorialO.ItemClick += new ItemClickEventHandler(barButtonItemHistorialO_ItemClick);
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItemComprobantesGuardata);
            ribbonPageGroup1.ItemLinks.Add(barButtonItemComprobantesAuditaNET);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Ver Comprobantes";
            // 
            // barButtonItemComprobantesGuardata
            // 
            barButtonItemComprobantesGuardata.Caption = "Empresa";
            barButtonItemComprobantesGuardata.Id = 24;
            barButtonItemComprobantesGuardata.ImageOptions.LargeImageIndex = 9;
            barButtonItemComprobantesGuardata.Name = "barButtonItemComprobantesGuardata";
            barButtonItemComprobantesGuardata.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemComprobantesGuardata.ItemClick += new ItemClickEventHandler(barButtonItemComprobantesGuardata_ItemClick);
            // 
            // barButtonItemComprobantesAuditaNET
            // 
            barButtonItemComprobantesAuditaNET.Caption = "SAT";
            barButtonItemComprobantesAuditaNET.Id = 25;
            barButtonItemComprobantesAuditaNET.ImageOptions.LargeImageIndex = 8;
            barButtonItemComprobantesAuditaNET.Name = "barButtonItemComprobantesAuditaNET";
            barButtonItemComprobantesAuditaNET.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemComprobantesAuditaNET.ItemClick += new ItemClickEventHandler(barButtonItemComprobantesAuditaNET_ItemClick);
            // 
            // ribbonPageGroupRFC
            // 
            ribbonPageGroupRFC.ItemLinks.Add(DigitalizacionbarLargeButtonItem);
            ribbonPageGroupRFC.Name = "ribbonPageGroupRFC";
            ribbonPageGroupRFC.Text = "RFC";
            // 
            // DigitalizacionbarLargeButtonItem
            // 
            DigitalizacionbarLargeButtonItem.Caption = "Digitalizador";
            DigitalizacionbarLargeButtonItem.Enabled = false;
            DigitalizacionbarLargeButtonItem.Id = 18;
            DigitalizacionbarLargeButtonItem.ImageOptions.LargeImageIndex = 7;
            DigitalizacionbarLargeButtonItem.Name = "DigitalizacionbarLargeButtonItem";
            DigitalizacionbarLargeButtonItem.RibbonStyle = RibbonItemStyles.Large;
            DigitalizacionbarLargeButtonItem.ItemClick += new ItemClickEventHandler(DigitalizacionbarLargeButtonItem_ItemClick);
            // 
            // ribbonPageGroupEstatus
            // 
            ribbonPageGroupEstatus.ItemLinks.Add(EstInvestbarSubItem);
            ribbonPageGroupEstatus.ItemLinks.Add(barButtonItemEstatusG);
            ribbonPageGroupEstatus.Name = "ribbonPageGroupEstatus";
            ribbonPageGroupEstatus.Text = "Estatus Investigacion";
            // 
            // EstInvestbarSubItem
            // 
            EstInvestbarSubItem.Caption = "Individual";
            EstInvestbarSubItem.Enabled = false;
            EstInvestbarSubItem.Id = 23;
            EstInvestbarSubItem.ImageOptions.LargeImageIndex = 6;
            EstInvestbarSubItem.Name = "EstInvestbarSubItem";
            EstInvestbarSubItem.RibbonStyle = RibbonItemStyles.Large;
            // 
            // barButtonItemEstatusG
            // 
            barButtonItemEstatusG.Caption = "General";
            barButtonItemEstatusG.Id = 29;
            barButtonItemEstatusG.ImageOptions.LargeImageIndex = 11;
            barButtonItemEstatusG.Name = "barButtonItemEstatusG";
            barButtonItemEstatusG.RibbonStyle = RibbonItemStyles.Large;
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(barButtonItemExportar);
            ribbonPageGroup3.ItemLinks.Add(ExportPDFbarButtonItem);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "Exportar";
            // 
            // barButtonItemExportar
            // 
            barButtonItemExportar.Caption = "Exportar Excel";
            barButtonItemExportar.Id = 11;
            barButtonItemExportar.ImageOptions.LargeImageIndex = 10;
            barButtonItemExportar.Name = "barButtonItemExportar";
            barButtonItemExportar.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemExportar.ItemClick += new ItemClickEventHandler(barButtonItemExportar_ItemClick);
            // 
            // ExportPDFbarButtonItem
            // 
            ExportPDFbarButtonItem.Caption = "Exportar PDF";
            ExportPDFbarButtonItem.Id = 20;
            ExportPDFbarButtonItem.ImageOptions.LargeImageIndex = 16;
            ExportPDFbarButtonItem.Name = "ExportPDFbarButtonItem";
            ExportPDFbarButtonItem.RibbonStyle = RibbonItemStyles.Large;
            ExportPDFbarButtonItem.Visibility = BarItemVisibility.OnlyInCustomizing;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageSize = new Size(32, 32);
            imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.Images.SetKeyName(0, "cancel_32x32.png");
            imageCollection1.Images.SetKeyName(1, "play_32x32.png");
            imageCollection1.Images.SetKeyName(2, "22.png");
            imageCollection1.Images.SetKeyName(3, "Reports-icon.png");
            imageCollection1.Images.SetKeyName(4, "emailtemplate_32x32.png");
            imageCollection1.Images.SetKeyName(5, "preview_32x32.png");
            imageCollection1.Images.SetKeyName(6, "editcontact_32x32.png");
            imageCollection1.Images.SetKeyName(7, "Scanner.png");
            imageCollection1.Images.SetKeyName(8, "SATNew.png");
            imageCollection1.Images.SetKeyName(9, "Empresa.png");
            imageCollection1.Images.SetKeyName(10, "2.png");
            imageCollection1.Images.SetKeyName(11, "contact_32x32.png");
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(LabelFechaDescargaNOT);
            layoutControl1.Controls.Add(labelControlDateDescargaNOT);
            layoutControl1.Controls.Add(LabelFechaDescargaDOF);
            layoutControl1.Controls.Add(labelControlDateDescargaDOF);
            layoutControl1.Controls.Add(panelControl3);
            layoutControl1.Controls.Add(LabelUltimaVerificacion);
            layoutControl1.Controls.Add(labelControlDateVerificacion);
            layoutControl1.Controls.Add(LabelFechaDescargaSAT);
            layoutControl1.Controls.Add(xtraTabControl);
            layoutControl1.Controls.Add(labelDescargaSAT);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1045, 416, 650, 400);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(865, 438);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // LabelFechaDescargaNOT
            // 
            LabelFechaDescargaNOT.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelFechaDescargaNOT.Appearance.Options.UseFont = true;
            LabelFechaDescargaNOT.Location = new Point(225, 19);
            LabelFechaDescargaNOT.Name = "LabelFechaDescargaNOT";
            LabelFechaDescargaNOT.Size = new Size(176, 13);
            LabelFechaDescargaNOT.StyleController = layoutControl1;
            LabelFechaDescargaNOT.TabIndex = 16;
            LabelFechaDescargaNOT.Text = "Última descarga notificaciones:";
            // 
            // labelControlDateDescargaNOT
            // 
            labelControlDateDescargaNOT.Location = new Point(405, 19);
            labelControlDateDescargaNOT.Name = "labelControlDateDescargaNOT";
            labelControlDateDescargaNOT.Size = new Size(162, 13);
            labelControlDateDescargaNOT.StyleController = layoutControl1;
            labelControlDateDescargaNOT.TabIndex = 15;
            labelControlDateDescargaNOT.Text = "                                                      ";
            // 
            // LabelFechaDescargaDOF
            // 
            LabelFechaDescargaDOF.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelFechaDescargaDOF.Appearance.Options.UseFont = true;
            LabelFechaDescargaDOF.Location = new Point(571, 19);
            LabelFechaDescargaDOF.Name = "LabelFechaDescargaDOF";
            LabelFechaDescargaDOF.Size = new Size(120, 13);
            LabelFechaDescargaDOF.StyleController = layoutControl1;
            LabelFechaDescargaDOF.TabIndex = 14;
            LabelFechaDescargaDOF.Text = "Última descarga DOF:";
            // 
            // labelControlDateDescargaDOF
            // 
            labelControlDateDescargaDOF.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDateDescargaDOF.Location = new Point(695, 19);
            labelControlDateDescargaDOF.Name = "labelControlDateDescargaDOF";
            labelControlDateDescargaDOF.Size = new Size(168, 13);
            labelControlDateDescargaDOF.StyleController = layoutControl1;
            labelControlDateDescargaDOF.TabIndex = 13;
            labelControlDateDescargaDOF.Text = "                                                        ";
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(layoutControl4);
            panelControl3.Location = new Point(2, 56);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new Size(200, 380);
            panelControl3.TabIndex = 6;
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(textBoxRfcs);
            layoutControl4.Controls.Add(simpleButtonLimpiar);
            layoutControl4.Controls.Add(labelControl6);
            layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl4.Location = new Point(2, 2);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1012, 381, 650, 400);
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new Size(196, 376);
            layoutControl4.TabIndex = 0;
            layoutControl4.Text = "layoutControl4";
            // 
            // textBoxRfcs
            // 
            textBoxRfcs.Location = new Point(7, 50);
            textBoxRfcs.MaxLength = 16000000;
            textBoxRfcs.Multiline = true;
            textBoxRfcs.Name = "textBoxRfcs";
            textBoxRfcs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBoxRfcs.Size = new Size(182, 319);
            textBoxRfcs.TabIndex = 6;
            // 
            // simpleButtonLimpiar
            // 
            simpleButtonLimpiar.Location = new Point(33, 24);
            simpleButtonLimpiar.Name = "simpleButtonLimpiar";
            simpleButtonLimpiar.Size = new Size(134, 22);
            simpleButtonLimpiar.StyleController = layoutControl4;
            simpleButtonLimpiar.TabIndex = 5;
            simpleButtonLimpiar.Text = "Limpiar";
            simpleButtonLimpiar.Click += new System.EventHandler(simpleButtonLimpiar_Click);
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Location = new Point(59, 7);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(74, 13);
            labelControl6.StyleController = layoutControl4;
            labelControl6.TabIndex = 4;
            labelControl6.Text = "Buscar RFC's:";
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem7,
                emptySpaceItem1,
                emptySpaceItem3,
                layoutControlItem8,
                emptySpaceItem4,
                emptySpaceItem5,
                layoutControlItem9});
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup4.Size = new Size(196, 376);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = labelControl6;
            layoutControlItem7.Location = new Point(52, 0);
            layoutControlItem7.MaxSize = new Size(78, 17);
            layoutControlItem7.MinSize = new Size(78, 17);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(78, 17);
            layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 0);
            emptySpaceItem1.MaxSize = new Size(52, 17);
            emptySpaceItem1.MinSize = new Size(52, 17);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(52, 17);
            emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(130, 0);
            emptySpaceItem3.MaxSize = new Size(56, 17);
            emptySpaceItem3.MinSize = new Size(56, 17);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(56, 17);
            emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButtonLimpiar;
            layoutControlItem8.Location = new Point(26, 17);
            layoutControlItem8.MaxSize = new Size(138, 26);
            layoutControlItem8.MinSize = new Size(138, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(138, 26);
            layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new Point(0, 17);
            emptySpaceItem4.MaxSize = new Size(26, 26);
            emptySpaceItem4.MinSize = new Size(26, 26);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(26, 26);
            emptySpaceItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new Point(164, 17);
            emptySpaceItem5.MaxSize = new Size(22, 26);
            emptySpaceItem5.MinSize = new Size(22, 26);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(22, 26);
            emptySpaceItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textBoxRfcs;
            layoutControlItem9.Location = new Point(0, 43);
            layoutControlItem9.MaxSize = new Size(186, 0);
            layoutControlItem9.MinSize = new Size(186, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(186, 323);
            layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // LabelUltimaVerificacion
            // 
            LabelUltimaVerificacion.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelUltimaVerificacion.Appearance.Options.UseFont = true;
            LabelUltimaVerificacion.Appearance.Options.UseTextOptions = true;
            LabelUltimaVerificacion.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            LabelUltimaVerificacion.ImageAlignToText = ImageAlignToText.LeftCenter;
            LabelUltimaVerificacion.Location = new Point(215, 2);
            LabelUltimaVerificacion.Name = "LabelUltimaVerificacion";
            LabelUltimaVerificacion.Size = new Size(168, 13);
            LabelUltimaVerificacion.StyleController = layoutControl1;
            LabelUltimaVerificacion.TabIndex = 12;
            LabelUltimaVerificacion.Text = "Última verificación:";
            // 
            // labelControlDateVerificacion
            // 
            labelControlDateVerificacion.Location = new Point(387, 2);
            labelControlDateVerificacion.Name = "labelControlDateVerificacion";
            labelControlDateVerificacion.Size = new Size(148, 13);
            labelControlDateVerificacion.StyleController = layoutControl1;
            labelControlDateVerificacion.TabIndex = 11;
            // 
            // LabelFechaDescargaSAT
            // 
            LabelFechaDescargaSAT.Location = new Point(706, 2);
            LabelFechaDescargaSAT.Name = "LabelFechaDescargaSAT";
            LabelFechaDescargaSAT.Size = new Size(126, 13);
            LabelFechaDescargaSAT.StyleController = layoutControl1;
            LabelFechaDescargaSAT.TabIndex = 10;
            // 
            // xtraTabControl
            // 
            xtraTabControl.Location = new Point(206, 56);
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.SelectedTabPage = xtraTabPageResumen;
            xtraTabControl.Size = new Size(657, 380);
            xtraTabControl.TabIndex = 4;
            xtraTabControl.TabPages.AddRange(new XtraTabPage[] {
                xtraTabPageResumen,
                xtraTabPageSAT,
                xtraTabPageDOF,
                xtraTabPageNot});
            xtraTabControl.SelectedPageChanged += new TabPageChangedEventHandler(xtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPageResumen
            // 
            xtraTabPageResumen.Controls.Add(gridControlResumen);
            xtraTabPageResumen.Name = "xtraTabPageResumen";
            xtraTabPageResumen.Size = new Size(651, 352);
            xtraTabPageResumen.Text = "Resumen";
            // 
            // gridControlResumen
            // 
            gridControlResumen.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlResumen.Location = new Point(0, 0);
            gridControlResumen.MainView = gridViewResumen;
            gridControlResumen.MenuManager = RibbonControl;
            gridControlResumen.Name = "gridControlResumen";
            gridControlResumen.Size = new Size(651, 352);
            gridControlResumen.TabIndex = 0;
            gridControlResumen.ViewCollection.AddRange(new BaseView[] { gridViewResumen });
            // 
            // gridViewResumen
            // 
            gridViewResumen.GridControl = gridControlResumen;
            gridViewResumen.Name = "gridViewResumen";
            gridViewResumen.OptionsBehavior.Editable = false;
            gridViewResumen.OptionsFind.AlwaysVisible = true;
            gridViewResumen.OptionsPrint.AutoWidth = false;
            gridViewResumen.OptionsView.ColumnAutoWidth = false;
            gridViewResumen.OptionsView.ShowFooter = true;
            // 
            // xtraTabPageSAT
            // 
            xtraTabPageSAT.Controls.Add(gridControlIndividual);
            xtraTabPageSAT.Name = "xtraTabPageSAT";
            xtraTabPageSAT.Size = new Size(651, 352);
            xtraTabPageSAT.Text = "SAT";
            // 
            // gridControlIndividual
            // 
            gridControlIndividual.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlIndividual.Location = new Point(0, 0);
            gridControlIndividual.MainView = gridViewIndividual;
            gridControlIndividual.MenuManager = RibbonControl;
            gridControlIndividual.Name = "gridControlIndividual";
            gridControlIndividual.RepositoryItems.AddRange(new RepositoryItem[] {
                repositoryItemCheckEditAdjuntoIndividual,
                repositoryItemCheckEditMarcarIndividual});
            gridControlIndividual.Size = new Size(651, 352);
            gridControlIndividual.TabIndex = 6;
            gridControlIndividual.ViewCollection.AddRange(new BaseView[] { gridViewIndividual });
            // 
            // gridViewIndividual
            // 
            gridViewIndividual.GridControl = gridControlIndividual;
            gridViewIndividual.Name = "gridViewIndividual";
            gridViewIndividual.OptionsBehavior.Editable = false;
            gridViewIndividual.OptionsFind.AlwaysVisible = true;
            gridViewIndividual.OptionsPrint.AutoWidth = false;
            gridViewIndividual.OptionsView.ColumnAutoWidth = false;
            gridViewIndividual.OptionsView.ShowFooter = true;
            // 
            // repositoryItemCheckEditAdjuntoIndividual
            // 
            repositoryItemCheckEditAdjuntoIndividual.AutoHeight = false;
            repositoryItemCheckEditAdjuntoIndividual.CheckStyle = CheckStyles.UserDefined;
            repositoryItemCheckEditAdjuntoIndividual.ImageOptions.ImageChecked = Properties.Resources.icon_attachment;
            repositoryItemCheckEditAdjuntoIndividual.ImageOptions.ImageGrayed = Properties.Resources.Disable;
            repositoryItemCheckEditAdjuntoIndividual.ImageOptions.ImageUnchecked = Properties.Resources.Disable;
            repositoryItemCheckEditAdjuntoIndividual.Name = "repositoryItemCheckEditAdjuntoIndividual";
            // 
            // repositoryItemCheckEditMarcarIndividual
            // 
            repositoryItemCheckEditMarcarIndividual.AutoHeight = false;
            repositoryItemCheckEditMarcarIndividual.Name = "repositoryItemCheckEditMarcarIndividual";
            // 
            // xtraTabPageDOF
            // 
            xtraTabPageDOF.Controls.Add(layoutControl5);
            xtraTabPageDOF.Name = "xtraTabPageDOF";
            xtraTabPageDOF.Size = new Size(651, 352);
            xtraTabPageDOF.Text = "Diario Oficial de la Federación (DOF)";
            // 
            // layoutControl5
            // 
            layoutControl5.Controls.Add(gridControlDOF);
            layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl5.Location = new Point(0, 0);
            layoutControl5.Name = "layoutControl5";
            layoutControl5.Root = layoutControlGroup5;
            layoutControl5.Size = new Size(651, 352);
            layoutControl5.TabIndex = 0;
            layoutControl5.Text = "layoutControl5";
            // 
            // gridControlDOF
            // 
            gridControlDOF.Location = new Point(2, 2);
            gridControlDOF.MainView = gridViewDOF;
            gridControlDOF.MenuManager = RibbonControl;
            gridControlDOF.Name = "gridControlDOF";
            gridControlDOF.Size = new Size(647, 348);
            gridControlDOF.TabIndex = 4;
            gridControlDOF.ViewCollection.AddRange(new BaseView[] { gridViewDOF });
            // 
            // gridViewDOF
            // 
            gridViewDOF.GridControl = gridControlDOF;
            gridViewDOF.Name = "gridViewDOF";
            gridViewDOF.OptionsBehavior.Editable = false;
            gridViewDOF.OptionsFind.AlwaysVisible = true;
            gridViewDOF.OptionsPrint.AutoWidth = false;
            gridViewDOF.OptionsView.ColumnAutoWidth = false;
            gridViewDOF.OptionsView.ShowFooter = true;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup5.Size = new Size(651, 352);
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = gridControlDOF;
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(651, 352);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // xtraTabPageNot
            // 
            xtraTabPageNot.Controls.Add(layoutControl6);
            xtraTabPageNot.Name = "xtraTabPageNot";
            xtraTabPageNot.Size = new Size(651, 352);
            xtraTabPageNot.Text = "Notificaciones";
            // 
            // layoutControl6
            // 
            layoutControl6.Controls.Add(gridControlNotificaciones);
            layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl6.Location = new Point(0, 0);
            layoutControl6.Name = "layoutControl6";
            layoutControl6.Root = layoutControlGroup6;
            layoutControl6.Size = new Size(651, 352);
            layoutControl6.TabIndex = 0;
            layoutControl6.Text = "layoutControl6";
            // 
            // gridControlNotificaciones
            // 
            gridControlNotificaciones.Location = new Point(2, 2);
            gridControlNotificaciones.MainView = gridViewNotificaciones;
            gridControlNotificaciones.MenuManager = RibbonControl;
            gridControlNotificaciones.Name = "gridControlNotificaciones";
            gridControlNotificaciones.Size = new Size(647, 348);
            gridControlNotificaciones.TabIndex = 4;
            gridControlNotificaciones.ViewCollection.AddRange(new BaseView[] { gridViewNotificaciones });
            // 
            // gridViewNotificaciones
            // 
            gridViewNotificaciones.GridControl = gridControlNotificaciones;
            gridViewNotificaciones.Name = "gridViewNotificaciones";
            gridViewNotificaciones.OptionsBehavior.Editable = false;
            gridViewNotificaciones.OptionsFind.AlwaysVisible = true;
            gridViewNotificaciones.OptionsPrint.AutoWidth = false;
            gridViewNotificaciones.OptionsView.ColumnAutoWidth = false;
            gridViewNotificaciones.OptionsView.ShowFooter = true;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup6.Size = new Size(651, 352);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControlNotificaciones;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(651, 352);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // labelDescargaSAT
            // 
            labelDescargaSAT.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDescargaSAT.Appearance.Options.UseFont = true;
            labelDescargaSAT.Location = new Point(539, 2);
            labelDescargaSAT.Name = "labelDescargaSAT";
            labelDescargaSAT.Size = new Size(163, 13);
            labelDescargaSAT.StyleController = layoutControl1;
            labelDescargaSAT.TabIndex = 9;
            labelDescargaSAT.Text = "Fecha de actualización listas:";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem1,
                emptySpaceItem6,
                layoutControlItem11,
                emptySpaceItem7,
                layoutControlItem10,
                layoutControlItem12,
                layoutControlItem13,
                layoutControlItem3,
                emptySpaceItem8,
                emptySpaceItem2,
                layoutControlItem6,
                layoutControlItem14,
                layoutControlItem15,
                layoutControlItem16});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(865, 438);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraTabControl;
            layoutControlItem1.Location = new Point(204, 54);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(661, 384);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new Point(0, 0);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new Size(213, 17);
            emptySpaceItem6.TextSize = new Size(0, 0);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = labelDescargaSAT;
            layoutControlItem11.Location = new Point(537, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(167, 17);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.Location = new Point(834, 0);
            emptySpaceItem7.MaxSize = new Size(31, 17);
            emptySpaceItem7.MinSize = new Size(31, 17);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new Size(31, 17);
            emptySpaceItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem7.TextSize = new Size(0, 0);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = LabelFechaDescargaSAT;
            layoutControlItem10.Location = new Point(704, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(130, 17);
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControlDateVerificacion;
            layoutControlItem12.Location = new Point(385, 0);
            layoutControlItem12.MaxSize = new Size(152, 17);
            layoutControlItem12.MinSize = new Size(152, 17);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(152, 17);
            layoutControlItem12.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = LabelUltimaVerificacion;
            layoutControlItem13.Location = new Point(213, 0);
            layoutControlItem13.MaxSize = new Size(172, 17);
            layoutControlItem13.MinSize = new Size(172, 17);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(172, 17);
            layoutControlItem13.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = panelControl3;
            layoutControlItem3.Location = new Point(0, 54);
            layoutControlItem3.MaxSize = new Size(204, 0);
            layoutControlItem3.MinSize = new Size(204, 85);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(204, 384);
            layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.Location = new Point(0, 17);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new Size(223, 17);
            emptySpaceItem8.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 34);
            emptySpaceItem2.MaxSize = new Size(865, 20);
            emptySpaceItem2.MinSize = new Size(865, 20);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(865, 20);
            emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = labelControlDateDescargaDOF;
            layoutControlItem6.Location = new Point(693, 17);
            layoutControlItem6.MaxSize = new Size(172, 17);
            layoutControlItem6.MinSize = new Size(172, 17);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(172, 17);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = LabelFechaDescargaDOF;
            layoutControlItem14.Location = new Point(569, 17);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new Size(124, 17);
            layoutControlItem14.TextSize = new Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = labelControlDateDescargaNOT;
            layoutControlItem15.Location = new Point(403, 17);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(166, 17);
            layoutControlItem15.TextSize = new Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = LabelFechaDescargaNOT;
            layoutControlItem16.Location = new Point(223, 17);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new Size(180, 17);
            layoutControlItem16.TextSize = new Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // repositoryItemCheckedComboBoxEditMarcar
            // 
            repositoryItemCheckedComboBoxEditMarcar.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            repositoryItemCheckedComboBoxEditMarcar.Name = "repositoryItemCheckedComboBoxEditMarcar";
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new Point(0, 46);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new Size(865, 2);
            // 
            // imageCollection2
            // 
            imageCollection2.ImageSize = new Size(32, 32);
            imageCollection2.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection2.ImageStream");
            imageCollection2.Images.SetKeyName(0, "Cancel4.png");
            imageCollection2.Images.SetKeyName(1, "next_32x32.png");
            imageCollection2.Images.SetKeyName(2, "insertheader_32x32.png");
            imageCollection2.Images.SetKeyName(3, "groupheader_32x32.png");
            imageCollection2.Images.SetKeyName(4, "emailtemplate_32x32.png");
            imageCollection2.Images.SetKeyName(5, "preview_32x32.png");
            imageCollection2.Images.SetKeyName(6, "editcontact_32x32.png");
            imageCollection2.Images.SetKeyName(7, "Scanner_32x32.png");
            imageCollection2.Images.SetKeyName(8, "FACTURAS_SAT_NEW.png");
            imageCollection2.Images.SetKeyName(9, "FACTURAS_EMPRESA.png");
            imageCollection2.Images.SetKeyName(10, "Excel_32.png");
            imageCollection2.Images.SetKeyName(11, "contact_32x32.png");
            // 
            // BlackListVerificationForm2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(865, 599);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("xLNP020112.IconOptions.Icon");
            Name = "xLNP020112";
            Load += new System.EventHandler(xLNP020112_Load);
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).EndInit();
            ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl4)).EndInit();
            layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).EndInit();
            xtraTabControl.ResumeLayout(false);
            xtraTabPageResumen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewResumen)).EndInit();
            xtraTabPageSAT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditAdjuntoIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditMarcarIndividual)).EndInit();
            xtraTabPageDOF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl5)).EndInit();
            layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlDOF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDOF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            xtraTabPageNot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl6)).EndInit();
            layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlNotificaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewNotificaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckedComboBoxEditMarcar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
