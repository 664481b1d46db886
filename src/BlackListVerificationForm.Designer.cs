namespace BlackListsNET.Forms
{
    partial class BlackListVerificationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlackListVerificationForm));
            this.ribbonPageVerificacion = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOpciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemVerificar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.VisualizarbarLargeButton = new DevExpress.XtraBars.BarButtonItem();
            this.bbEnviarMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAcuse = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHistorialO = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemComprobantesGuardata = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemComprobantesAuditaNET = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupRFC = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.DigitalizacionbarLargeButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupEstatus = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.EstInvestbarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemEstatusG = new DevExpress.XtraBars.BarSubItem();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemExportar = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlDateDescargaNOT = new DevExpress.XtraEditors.LabelControl();
            this.LabelFechaDescargaDOF = new DevExpress.XtraEditors.LabelControl();
            this.LabelFechaDescargaNOT = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDateDescargaDOF = new DevExpress.XtraEditors.LabelControl();
            this.LabelUltimaVerificacion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDateVerificacion = new DevExpress.XtraEditors.LabelControl();
            this.LabelFechaDescargaSAT = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageResumen = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlResumen = new DevExpress.XtraGrid.GridControl();
            this.gridViewResumen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageSAT = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSAT = new DevExpress.XtraGrid.GridControl();
            this.gridViewSAT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckedComboBoxEditAdjuntos = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemCheckEdit_Adjuntos_General = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEditMarcarGeneral = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraTabPageDOF = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlDOF = new DevExpress.XtraGrid.GridControl();
            this.gridViewDOF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageNot = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlNotificaciones = new DevExpress.XtraGrid.GridControl();
            this.gridViewNotificaciones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelDescargaSAT = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.repositoryItemCheckedComboBoxEditMarcar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.barButtonItemHistorialONOT = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageResumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResumen)).BeginInit();
            this.xtraTabPageSAT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditAdjuntos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Adjuntos_General)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditMarcarGeneral)).BeginInit();
            this.xtraTabPageDOF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDOF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDOF)).BeginInit();
            this.xtraTabPageNot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNotificaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNotificaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditMarcar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCancelar,
            this.barButtonItemVerificar,
            this.barButtonItemExportar,
            this.VisualizarbarLargeButton,
            this.bbEnviarMail,
            this.DigitalizacionbarLargeButtonItem,
            this.EstInvestbarSubItem,
            this.barButtonItemComprobantesGuardata,
            this.barButtonItemComprobantesAuditaNET,
            this.barButtonItemAcuse,
            this.barButtonItemHistorialO,
            this.barButtonItemHistorialONOT,
            this.barButtonItemEstatusG});
            this.RibbonControl.LargeImages = this.imageCollection2;
            this.RibbonControl.MaxItemId = 32;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageVerificacion});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(868, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            this.RibbonControl.Click += new System.EventHandler(this.RibbonControl_Click);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(868, 438);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(5, "Close32x32.ico");
            this.GeneralSmallImageCollection.Images.SetKeyName(6, "Help32X32.ico");
            // 
            // ribbonPageVerificacion
            // 
            this.ribbonPageVerificacion.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOpciones,
            this.ribbonPageGroup1,
            this.ribbonPageGroupRFC,
            this.ribbonPageGroupEstatus,
            this.ribbonPageGroup3});
            this.ribbonPageVerificacion.Name = "ribbonPageVerificacion";
            this.ribbonPageVerificacion.Text = "Opciones";
            // 
            // ribbonPageGroupOpciones
            // 
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.barButtonItemVerificar);
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.barButtonItemCancelar);
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.VisualizarbarLargeButton);
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.bbEnviarMail);
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.barButtonItemAcuse);
            this.ribbonPageGroupOpciones.ItemLinks.Add(this.barButtonItemHistorialO);
            this.ribbonPageGroupOpciones.Name = "ribbonPageGroupOpciones";
            this.ribbonPageGroupOpciones.Text = "Verificar";
            // 
            // barButtonItemVerificar
            // 
            this.barButtonItemVerificar.Caption = "Verificar";
            this.barButtonItemVerificar.Id = 10;
            this.barButtonItemVerificar.ImageOptions.LargeImageIndex = 1;
            this.barButtonItemVerificar.Name = "barButtonItemVerificar";
            this.barButtonItemVerificar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemVerificar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVerificar_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 9;
            this.barButtonItemCancelar.ImageOptions.LargeImageIndex = 0;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCancelar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // VisualizarbarLargeButton
            // 
            this.VisualizarbarLargeButton.Caption = "Visualizar";
            this.VisualizarbarLargeButton.Id = 12;
            this.VisualizarbarLargeButton.ImageOptions.LargeImageIndex = 5;
            this.VisualizarbarLargeButton.Name = "VisualizarbarLargeButton";
            this.VisualizarbarLargeButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.VisualizarbarLargeButton.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // bbEnviarMail
            // 
            this.bbEnviarMail.Caption = "Enviar Correo";
            this.bbEnviarMail.Id = 13;
            this.bbEnviarMail.ImageOptions.LargeImageIndex = 4;
            this.bbEnviarMail.Name = "bbEnviarMail";
            this.bbEnviarMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbEnviarMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbEnviarMail_ItemClick);
            // 
            // barButtonItemAcuse
            // 
            this.barButtonItemAcuse.Caption = "Acuse de Verificación";
            this.barButtonItemAcuse.Enabled = false;
            this.barButtonItemAcuse.Id = 26;
            this.barButtonItemAcuse.ImageOptions.LargeImageIndex = 2;
            this.barButtonItemAcuse.Name = "barButtonItemAcuse";
            this.barButtonItemAcuse.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAcuse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAcuse_ItemClick);
            // 
            // barButtonItemHistorialO
            // 
            this.barButtonItemHistorialO.Caption = "Historial Oficios.";
            this.barButtonItemHistorialO.Id = 27;
            this.barButtonItemHistorialO.ImageOptions.LargeImageIndex = 3;
            this.barButtonItemHistorialO.Name = "barButtonItemHistorialO";
            this.barButtonItemHistorialO.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemHistorialO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHistorialO_ItemClick);
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemComprobantesGuardata);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemComprobantesAuditaNET);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Ver Comprobantes";
            // 
            // barButtonItemComprobantesGuardata
            // 
            this.barButtonItemComprobantesGuardata.Caption = "Empresa";
            this.barButtonItemComprobantesGuardata.Id = 24;
            this.barButtonItemComprobantesGuardata.ImageOptions.LargeImageIndex = 9;
            this.barButtonItemComprobantesGuardata.Name = "barButtonItemComprobantesGuardata";
            this.barButtonItemComprobantesGuardata.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemComprobantesGuardata.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemComprobantesGuardata_ItemClick);
            // 
            // barButtonItemComprobantesAuditaNET
            // 
            this.barButtonItemComprobantesAuditaNET.Caption = "SAT";
            this.barButtonItemComprobantesAuditaNET.Id = 25;
            this.barButtonItemComprobantesAuditaNET.ImageOptions.LargeImageIndex = 8;
            this.barButtonItemComprobantesAuditaNET.Name = "barButtonItemComprobantesAuditaNET";
            this.barButtonItemComprobantesAuditaNET.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemComprobantesAuditaNET.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemComprobantesAuditaNET_ItemClick);
            // 
            // ribbonPageGroupRFC
            // 
            this.ribbonPageGroupRFC.ItemLinks.Add(this.DigitalizacionbarLargeButtonItem);
            this.ribbonPageGroupRFC.Name = "ribbonPageGroupRFC";
            this.ribbonPageGroupRFC.Text = "RFC";
            // 
            // DigitalizacionbarLargeButtonItem
            // 
            this.DigitalizacionbarLargeButtonItem.Caption = "Digitalizador";
            this.DigitalizacionbarLargeButtonItem.Enabled = false;
            this.DigitalizacionbarLargeButtonItem.Id = 18;
            this.DigitalizacionbarLargeButtonItem.ImageOptions.LargeImageIndex = 7;
            this.DigitalizacionbarLargeButtonItem.Name = "DigitalizacionbarLargeButtonItem";
            this.DigitalizacionbarLargeButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.DigitalizacionbarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DigitalizacionbarLargeButtonItem_ItemClick);
            // 
            // ribbonPageGroupEstatus
            // 
            this.ribbonPageGroupEstatus.ItemLinks.Add(this.EstInvestbarSubItem);
            this.ribbonPageGroupEstatus.ItemLinks.Add(this.barButtonItemEstatusG);
            this.ribbonPageGroupEstatus.Name = "ribbonPageGroupEstatus";
            this.ribbonPageGroupEstatus.Text = "Estatus Investigación";
            // 
            // EstInvestbarSubItem
            // 
            this.EstInvestbarSubItem.Caption = "individual";
            this.EstInvestbarSubItem.Enabled = false;
            this.EstInvestbarSubItem.Id = 23;
            this.EstInvestbarSubItem.ImageOptions.LargeImageIndex = 6;
            this.EstInvestbarSubItem.Name = "EstInvestbarSubItem";
            this.EstInvestbarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItemEstatusG
            // 
            this.barButtonItemEstatusG.Caption = "General";
            this.barButtonItemEstatusG.Id = 31;
            this.barButtonItemEstatusG.ImageOptions.LargeImageIndex = 11;
            this.barButtonItemEstatusG.Name = "barButtonItemEstatusG";
            this.barButtonItemEstatusG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemExportar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Exportar";
            // 
            // barButtonItemExportar
            // 
            this.barButtonItemExportar.Caption = "Exportar Excel";
            this.barButtonItemExportar.Id = 11;
            this.barButtonItemExportar.ImageOptions.LargeImageIndex = 10;
            this.barButtonItemExportar.Name = "barButtonItemExportar";
            this.barButtonItemExportar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemExportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportar_ItemClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "cancel_32x32.png");
            this.imageCollection1.Images.SetKeyName(1, "play_32x32.png");
            this.imageCollection1.Images.SetKeyName(2, "22.png");
            this.imageCollection1.Images.SetKeyName(3, "Reports-icon.png");
            this.imageCollection1.Images.SetKeyName(4, "emailtemplate_32x32.png");
            this.imageCollection1.Images.SetKeyName(5, "preview_32x32.png");
            this.imageCollection1.Images.SetKeyName(6, "editcontact_32x32.png");
            this.imageCollection1.Images.SetKeyName(7, "Scanner.png");
            this.imageCollection1.Images.SetKeyName(8, "SATNew.png");
            this.imageCollection1.Images.SetKeyName(9, "Empresa.png");
            this.imageCollection1.Images.SetKeyName(10, "Excel_32.png");
            this.imageCollection1.Images.SetKeyName(11, "InvestigacionGeneral.png");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControlDateDescargaNOT);
            this.layoutControl1.Controls.Add(this.LabelFechaDescargaDOF);
            this.layoutControl1.Controls.Add(this.LabelFechaDescargaNOT);
            this.layoutControl1.Controls.Add(this.labelControlDateDescargaDOF);
            this.layoutControl1.Controls.Add(this.LabelUltimaVerificacion);
            this.layoutControl1.Controls.Add(this.labelControlDateVerificacion);
            this.layoutControl1.Controls.Add(this.LabelFechaDescargaSAT);
            this.layoutControl1.Controls.Add(this.xtraTabControl);
            this.layoutControl1.Controls.Add(this.labelDescargaSAT);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1045, 416, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(868, 438);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlDateDescargaNOT
            // 
            this.labelControlDateDescargaNOT.Location = new System.Drawing.Point(390, 19);
            this.labelControlDateDescargaNOT.Name = "labelControlDateDescargaNOT";
            this.labelControlDateDescargaNOT.Size = new System.Drawing.Size(162, 13);
            this.labelControlDateDescargaNOT.StyleController = this.layoutControl1;
            this.labelControlDateDescargaNOT.TabIndex = 19;
            this.labelControlDateDescargaNOT.Text = "                                                      ";
            // 
            // LabelFechaDescargaDOF
            // 
            this.LabelFechaDescargaDOF.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFechaDescargaDOF.Appearance.Options.UseFont = true;
            this.LabelFechaDescargaDOF.Location = new System.Drawing.Point(556, 19);
            this.LabelFechaDescargaDOF.Name = "LabelFechaDescargaDOF";
            this.LabelFechaDescargaDOF.Size = new System.Drawing.Size(120, 13);
            this.LabelFechaDescargaDOF.StyleController = this.layoutControl1;
            this.LabelFechaDescargaDOF.TabIndex = 18;
            this.LabelFechaDescargaDOF.Text = "Última descarga DOF:";
            // 
            // LabelFechaDescargaNOT
            // 
            this.LabelFechaDescargaNOT.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFechaDescargaNOT.Appearance.Options.UseFont = true;
            this.LabelFechaDescargaNOT.Location = new System.Drawing.Point(210, 19);
            this.LabelFechaDescargaNOT.Name = "LabelFechaDescargaNOT";
            this.LabelFechaDescargaNOT.Size = new System.Drawing.Size(176, 13);
            this.LabelFechaDescargaNOT.StyleController = this.layoutControl1;
            this.LabelFechaDescargaNOT.TabIndex = 17;
            this.LabelFechaDescargaNOT.Text = "Última descarga notificaciones:";
            // 
            // labelControlDateDescargaDOF
            // 
            this.labelControlDateDescargaDOF.Location = new System.Drawing.Point(680, 19);
            this.labelControlDateDescargaDOF.Name = "labelControlDateDescargaDOF";
            this.labelControlDateDescargaDOF.Size = new System.Drawing.Size(156, 13);
            this.labelControlDateDescargaDOF.StyleController = this.layoutControl1;
            this.labelControlDateDescargaDOF.TabIndex = 16;
            this.labelControlDateDescargaDOF.Text = "                                                    ";
            // 
            // LabelUltimaVerificacion
            // 
            this.LabelUltimaVerificacion.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUltimaVerificacion.Appearance.Options.UseFont = true;
            this.LabelUltimaVerificacion.Appearance.Options.UseTextOptions = true;
            this.LabelUltimaVerificacion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LabelUltimaVerificacion.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.LabelUltimaVerificacion.Location = new System.Drawing.Point(184, 2);
            this.LabelUltimaVerificacion.Name = "LabelUltimaVerificacion";
            this.LabelUltimaVerificacion.Size = new System.Drawing.Size(168, 13);
            this.LabelUltimaVerificacion.StyleController = this.layoutControl1;
            this.LabelUltimaVerificacion.TabIndex = 12;
            this.LabelUltimaVerificacion.Text = "Última verificación:";
            // 
            // labelControlDateVerificacion
            // 
            this.labelControlDateVerificacion.Location = new System.Drawing.Point(356, 2);
            this.labelControlDateVerificacion.Name = "labelControlDateVerificacion";
            this.labelControlDateVerificacion.Size = new System.Drawing.Size(148, 13);
            this.labelControlDateVerificacion.StyleController = this.layoutControl1;
            this.labelControlDateVerificacion.TabIndex = 11;
            // 
            // LabelFechaDescargaSAT
            // 
            this.LabelFechaDescargaSAT.Location = new System.Drawing.Point(675, 2);
            this.LabelFechaDescargaSAT.Name = "LabelFechaDescargaSAT";
            this.LabelFechaDescargaSAT.Size = new System.Drawing.Size(160, 13);
            this.LabelFechaDescargaSAT.StyleController = this.layoutControl1;
            this.LabelFechaDescargaSAT.TabIndex = 10;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Location = new System.Drawing.Point(2, 56);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageResumen;
            this.xtraTabControl.Size = new System.Drawing.Size(864, 380);
            this.xtraTabControl.TabIndex = 4;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageResumen,
            this.xtraTabPageSAT,
            this.xtraTabPageDOF,
            this.xtraTabPageNot});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPageResumen
            // 
            this.xtraTabPageResumen.Controls.Add(this.gridControlResumen);
            this.xtraTabPageResumen.Name = "xtraTabPageResumen";
            this.xtraTabPageResumen.Size = new System.Drawing.Size(858, 352);
            this.xtraTabPageResumen.Text = "Resumen";
            // 
            // gridControlResumen
            // 
            this.gridControlResumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlResumen.Location = new System.Drawing.Point(0, 0);
            this.gridControlResumen.MainView = this.gridViewResumen;
            this.gridControlResumen.MenuManager = this.RibbonControl;
            this.gridControlResumen.Name = "gridControlResumen";
            this.gridControlResumen.Size = new System.Drawing.Size(858, 352);
            this.gridControlResumen.TabIndex = 1;
            this.gridControlResumen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewResumen});
            // 
            // gridViewResumen
            // 
            this.gridViewResumen.GridControl = this.gridControlResumen;
            this.gridViewResumen.Name = "gridViewResumen";
            this.gridViewResumen.OptionsBehavior.Editable = false;
            this.gridViewResumen.OptionsFind.AlwaysVisible = true;
            this.gridViewResumen.OptionsPrint.AutoWidth = false;
            this.gridViewResumen.OptionsView.ColumnAutoWidth = false;
            this.gridViewResumen.OptionsView.ShowFooter = true;
            // 
            // xtraTabPageSAT
            // 
            this.xtraTabPageSAT.Controls.Add(this.gridControlSAT);
            this.xtraTabPageSAT.Name = "xtraTabPageSAT";
            this.xtraTabPageSAT.Size = new System.Drawing.Size(858, 352);
            this.xtraTabPageSAT.Text = "SAT";
            // 
            // gridControlSAT
            // 
            this.gridControlSAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSAT.Location = new System.Drawing.Point(0, 0);
            this.gridControlSAT.MainView = this.gridViewSAT;
            this.gridControlSAT.MenuManager = this.RibbonControl;
            this.gridControlSAT.Name = "gridControlSAT";
            this.gridControlSAT.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckedComboBoxEditAdjuntos,
            this.repositoryItemCheckEdit_Adjuntos_General,
            this.repositoryItemCheckEditMarcarGeneral});
            this.gridControlSAT.Size = new System.Drawing.Size(858, 352);
            this.gridControlSAT.TabIndex = 6;
            this.gridControlSAT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSAT});
            // 
            // gridViewSAT
            // 
            this.gridViewSAT.GridControl = this.gridControlSAT;
            this.gridViewSAT.Name = "gridViewSAT";
            this.gridViewSAT.OptionsBehavior.Editable = false;
            this.gridViewSAT.OptionsFind.AlwaysVisible = true;
            this.gridViewSAT.OptionsPrint.AutoWidth = false;
            this.gridViewSAT.OptionsView.ColumnAutoWidth = false;
            this.gridViewSAT.OptionsView.ShowFooter = true;
            // 
            // repositoryItemCheckedComboBoxEditAdjuntos
            // 
            this.repositoryItemCheckedComboBoxEditAdjuntos.Name = "repositoryItemCheckedComboBoxEditAdjuntos";
            // 
            // repositoryItemCheckEdit_Adjuntos_General
            // 
            this.repositoryItemCheckEdit_Adjuntos_General.AutoHeight = false;
            this.repositoryItemCheckEdit_Adjuntos_General.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit_Adjuntos_General.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.icon_attachment;
            this.repositoryItemCheckEdit_Adjuntos_General.ImageOptions.ImageGrayed = global::BlackListsNET.Properties.Resources.Disable;
            this.repositoryItemCheckEdit_Adjuntos_General.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Disable;
            this.repositoryItemCheckEdit_Adjuntos_General.Name = "repositoryItemCheckEdit_Adjuntos_General";
            // 
            // repositoryItemCheckEditMarcarGeneral
            // 
            this.repositoryItemCheckEditMarcarGeneral.AutoHeight = false;
            this.repositoryItemCheckEditMarcarGeneral.Name = "repositoryItemCheckEditMarcarGeneral";
            // 
            // xtraTabPageDOF
            // 
            this.xtraTabPageDOF.Controls.Add(this.gridControlDOF);
            this.xtraTabPageDOF.Name = "xtraTabPageDOF";
            this.xtraTabPageDOF.Size = new System.Drawing.Size(858, 352);
            this.xtraTabPageDOF.Text = "Diario Oficial de la Federación (DOF)";
            // 
            // gridControlDOF
            // 
            this.gridControlDOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDOF.Location = new System.Drawing.Point(0, 0);
            this.gridControlDOF.MainView = this.gridViewDOF;
            this.gridControlDOF.MenuManager = this.RibbonControl;
            this.gridControlDOF.Name = "gridControlDOF";
            this.gridControlDOF.Size = new System.Drawing.Size(858, 352);
            this.gridControlDOF.TabIndex = 5;
            this.gridControlDOF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDOF});
            // 
            // gridViewDOF
            // 
            this.gridViewDOF.GridControl = this.gridControlDOF;
            this.gridViewDOF.Name = "gridViewDOF";
            this.gridViewDOF.OptionsBehavior.Editable = false;
            this.gridViewDOF.OptionsFind.AlwaysVisible = true;
            this.gridViewDOF.OptionsView.ColumnAutoWidth = false;
            this.gridViewDOF.OptionsView.ShowFooter = true;
            // 
            // xtraTabPageNot
            // 
            this.xtraTabPageNot.Controls.Add(this.gridControlNotificaciones);
            this.xtraTabPageNot.Name = "xtraTabPageNot";
            this.xtraTabPageNot.Size = new System.Drawing.Size(858, 352);
            this.xtraTabPageNot.Text = "Notificaciones";
            // 
            // gridControlNotificaciones
            // 
            this.gridControlNotificaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlNotificaciones.Location = new System.Drawing.Point(0, 0);
            this.gridControlNotificaciones.MainView = this.gridViewNotificaciones;
            this.gridControlNotificaciones.MenuManager = this.RibbonControl;
            this.gridControlNotificaciones.Name = "gridControlNotificaciones";
            this.gridControlNotificaciones.Size = new System.Drawing.Size(858, 352);
            this.gridControlNotificaciones.TabIndex = 5;
            this.gridControlNotificaciones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNotificaciones});
            // 
            // gridViewNotificaciones
            // 
            this.gridViewNotificaciones.GridControl = this.gridControlNotificaciones;
            this.gridViewNotificaciones.Name = "gridViewNotificaciones";
            this.gridViewNotificaciones.OptionsBehavior.Editable = false;
            this.gridViewNotificaciones.OptionsFind.AlwaysVisible = true;
            this.gridViewNotificaciones.OptionsView.ColumnAutoWidth = false;
            this.gridViewNotificaciones.OptionsView.ShowFooter = true;
            // 
            // labelDescargaSAT
            // 
            this.labelDescargaSAT.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescargaSAT.Appearance.Options.UseFont = true;
            this.labelDescargaSAT.Location = new System.Drawing.Point(508, 2);
            this.labelDescargaSAT.Name = "labelDescargaSAT";
            this.labelDescargaSAT.Size = new System.Drawing.Size(163, 13);
            this.labelDescargaSAT.StyleController = this.layoutControl1;
            this.labelDescargaSAT.TabIndex = 9;
            this.labelDescargaSAT.Text = "Fecha de actualización listas:";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem6,
            this.layoutControlItem11,
            this.emptySpaceItem7,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.layoutControlItem5,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(868, 438);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(868, 384);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(182, 17);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelDescargaSAT;
            this.layoutControlItem11.Location = new System.Drawing.Point(506, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(167, 17);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(837, 0);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(31, 17);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(31, 17);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(31, 17);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.LabelFechaDescargaSAT;
            this.layoutControlItem10.Location = new System.Drawing.Point(673, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(164, 17);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(164, 17);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(164, 17);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.labelControlDateVerificacion;
            this.layoutControlItem12.Location = new System.Drawing.Point(354, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(152, 17);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(152, 17);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(152, 17);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.LabelUltimaVerificacion;
            this.layoutControlItem13.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(172, 17);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(172, 17);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(172, 17);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 17);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 17);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 34);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(868, 20);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(868, 20);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(868, 20);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelControlDateDescargaDOF;
            this.layoutControlItem8.Location = new System.Drawing.Point(678, 17);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(160, 17);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(160, 17);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(160, 17);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.LabelFechaDescargaNOT;
            this.layoutControlItem6.Location = new System.Drawing.Point(208, 17);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(180, 17);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.LabelFechaDescargaDOF;
            this.layoutControlItem9.Location = new System.Drawing.Point(554, 17);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(124, 17);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelControlDateDescargaNOT;
            this.layoutControlItem5.Location = new System.Drawing.Point(388, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(166, 17);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(838, 17);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(30, 17);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(30, 17);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(30, 17);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // repositoryItemCheckedComboBoxEditMarcar
            // 
            this.repositoryItemCheckedComboBoxEditMarcar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEditMarcar.Name = "repositoryItemCheckedComboBoxEditMarcar";
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 46);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(865, 2);
            // 
            // barButtonItemHistorialONOT
            // 
            this.barButtonItemHistorialONOT.Caption = "Historial O. NOT.";
            this.barButtonItemHistorialONOT.Id = 28;
            this.barButtonItemHistorialONOT.ImageOptions.LargeImageIndex = 23;
            this.barButtonItemHistorialONOT.Name = "barButtonItemHistorialONOT";
            this.barButtonItemHistorialONOT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "Cancel4.png");
            this.imageCollection2.Images.SetKeyName(1, "next_32x32.png");
            this.imageCollection2.Images.SetKeyName(2, "insertheader_32x32.png");
            this.imageCollection2.Images.SetKeyName(3, "groupheader_32x32.png");
            this.imageCollection2.Images.SetKeyName(4, "emailtemplate_32x32.png");
            this.imageCollection2.Images.SetKeyName(5, "preview_32x32.png");
            this.imageCollection2.Images.SetKeyName(6, "editcontact_32x32.png");
            this.imageCollection2.Images.SetKeyName(7, "Scanner_32x32.png");
            this.imageCollection2.Images.SetKeyName(8, "FACTURAS_SAT_NEW.png");
            this.imageCollection2.Images.SetKeyName(9, "FACTURAS_EMPRESA.png");
            this.imageCollection2.Images.SetKeyName(10, "Excel_32.png");
            this.imageCollection2.Images.SetKeyName(11, "contact_32x32.png");
            // 
            // BlackListVerificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BlackListVerificationForm.IconOptions.Icon")));
            this.Name = "BlackListVerificationForm";
            this.Load += new System.EventHandler(this.BlackListVerificationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageResumen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResumen)).EndInit();
            this.xtraTabPageSAT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditAdjuntos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Adjuntos_General)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditMarcarGeneral)).EndInit();
            this.xtraTabPageDOF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDOF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDOF)).EndInit();
            this.xtraTabPageNot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNotificaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNotificaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditMarcar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVerificar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageVerificacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOpciones;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportar;
        private DevExpress.XtraBars.BarButtonItem VisualizarbarLargeButton;
        private DevExpress.XtraBars.BarButtonItem bbEnviarMail;
        private DevExpress.XtraBars.BarButtonItem DigitalizacionbarLargeButtonItem;
        private DevExpress.XtraBars.BarSubItem EstInvestbarSubItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageResumen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelDescargaSAT;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditMarcar;
        private DevExpress.XtraEditors.LabelControl LabelFechaDescargaSAT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl LabelUltimaVerificacion;
        private DevExpress.XtraEditors.LabelControl labelControlDateVerificacion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItemComprobantesGuardata;
        private DevExpress.XtraBars.BarButtonItem barButtonItemComprobantesAuditaNET;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAcuse;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRFC;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDOF;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNot;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl labelControlDateDescargaDOF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LabelControl LabelFechaDescargaNOT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl labelControlDateDescargaNOT;
        private DevExpress.XtraEditors.LabelControl LabelFechaDescargaDOF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHistorialO;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHistorialONOT;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSAT;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEstatus;
        private DevExpress.XtraGrid.GridControl gridControlResumen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResumen;
        private DevExpress.XtraGrid.GridControl gridControlSAT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSAT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditAdjuntos;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Adjuntos_General;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMarcarGeneral;
        private DevExpress.XtraGrid.GridControl gridControlDOF;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDOF;
        private DevExpress.XtraGrid.GridControl gridControlNotificaciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNotificaciones;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarSubItem barButtonItemEstatusG;
    }
}
