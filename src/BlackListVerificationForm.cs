/*
 * Runs a blacklist check of RFC lists through a CLS_VerificationLNBL object and shows the results
 * on four grid tabs: summary, SAT, DOF and notifications. The Load handler reads the
 * configuration, builds two status submenus from a status table, puts a checkbox row selector on
 * each grid, creates the verification object and subscribes to its callback. Verify asks for an
 * origin, clears the grids and tables, copies the form's settings into the verification object and
 * starts it. DownloadLS_OnCallback receives the results as named steps, binds the returned tables,
 * formats the grids and re-enables the buttons. The ribbon handlers act on the checked rows of
 * whichever tab is selected, using the four shared DataTables and selectors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.PROCNASA.Controls;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.MINETRA.WinForms.eBook;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using BlackListsNET.Forms.Digitalizador;

namespace BlackListsNET.Forms
{

    public partial class BlackListVerificationForm : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Builds only the designer controls. The row selectors, the splash and VerificationBAL are
        /// created in the Load handler, so every ribbon handler that uses them depends on Load
        /// having run first.
        /// </summary>
        public BlackListVerificationForm()
        {
            InitializeComponent();
        }
        #region Propiedades
        /// <summary>
        /// Selects the article being verified. Load hides the DOF and notification parts for
        /// Articulo69 and Articulo69Extraordinario and passes this value to LoadDefaultValues. The
        /// DOF and notification status handlers act only when it is Articulo69B.
        /// </summary>
        public CLS_Enums_Info.ArticleType CurrentArticle { get; set; }
        public bool SendMail { get; set; }
        /// <summary>
        /// Replaced by the origin chosen in SelectOrigenRfCs before every run, then copied into
        /// VerificationBAL.OriginType, so a value set by the caller only lasts until the first
        /// Verify.
        /// </summary>
        public CLS_Enums_Info.OriginType Origin { get; set; }
        /// <summary>
        /// Passed to LoadDefaultValues and to VerifyType. It also picks the date captions: General
        /// gives "Última descarga …" and any other value gives "Fecha de actualización listas …".
        /// </summary>
        public CLS_Enums_Info.VerificationType TipoVerificacion { get; set; }
        /// <summary>
        /// StartVerify sets this to General before each run, so whatever the caller assigned is
        /// replaced before it reaches VerificationBAL.StyleType.
        /// </summary>
        public CLS_Enums_Info.GeneralOrIndividual VerifyStyle { get; set; }
        /// <summary>
        /// Copied to VerificationBAL.AutoSend when a run starts. The mail handler saves AutoSend,
        /// clears it around SendResult and restores it afterwards.
        /// </summary>
        public bool AutoMail { get; set; }
        /// <summary>
        /// Copied to VerificationBAL.SaveInvoice at the start of each run.
        /// </summary>
        public CLS_Enums_Info.SaveInvoiceTotals TotalSaves { get; set; }
        /// <summary>
        /// Copied to VerificationBAL.InvoiceMod at the start of each run.
        /// </summary>
        public CLS_Enums_Info.InvoicesModule InvoiceMod { get; set; }
        /// <summary>
        /// Given to VerificationBAL in Load, but StartVerify sets VerificationBAL.OriginVer to
        /// Lite, so this value only counts until the first run.
        /// </summary>
        public CLS_Enums_Info.OriginVerification OriginVer { get; set; }

        #endregion

        #region Atributos privados
        /// <summary>
        /// Loading overlay tied to this form. It is created in Load, shown by the SHOWLOADING step,
        /// pushed to 100 by FINISHED and hidden by HIDELOADING.
        /// </summary>
        private LORVAVEX.PROCNASA.Controls.CTRL_LoadingSplash splash;
        /// <summary>
        /// Reassigned for every status row in Load, so afterwards it refers only to the last button
        /// created. The status handlers find the status from e.Item.Caption, not from this field.
        /// </summary>
        private BarButtonItem ButtonTEMP = new BarButtonItem();
        /// <summary>
        /// Created in Load from the GetProcess descriptor. Runs, exports, mail, acknowledgements
        /// and status changes all go through it, and its OnCallback event is the only route by
        /// which results reach the grids.
        /// </summary>
        private LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process.CLS_VerificationLNBL VerificationBAL;
        /// <summary>
        /// Checkbox selector on the SAT grid, created in Load. Its checked rows are the RFCs that
        /// the acknowledgement, status, invoice subset, scanner and history actions use when the
        /// SAT tab is selected. The next two fields do the same for the DOF and notification grids.
        /// </summary>
        GridCheckBoxRowSelector TempGridCheckMarkSelectionSATGeneral;
        GridCheckBoxRowSelector TempGridCheckMarkSelectionDOFGeneral;
        GridCheckBoxRowSelector TempGridCheckMarkSelectionNOTGeneral;
        /// <summary>
        /// Selector on the summary grid. UpdateEstatusGeneral69B reads its checked rows to find
        /// which RFCs to update in every table.
        /// </summary>
        GridCheckBoxRowSelector TempGridCheckMarkSelectionGeneral;
        /// <summary>
        /// Rows shown on the SAT tab. The LOADONGRIDGENERALINICIO step replaces the reference with
        /// the table it receives. Clear in StartVerify empties whichever instance is held at that
        /// moment, and UpdateEstatusGeneral69B edits its rows in place.
        /// </summary>
        DataTable DtGeneral = new DataTable();
        DataTable DTIndividual = new DataTable();

        GridCheckBoxRowSelector TempGridCheckMarkSelectionSATGeneral_TMP;
        GridCheckBoxRowSelector TempGridCheckMarkSelectionDOFGeneral_TMP;
        GridCheckBoxRowSelector TempGridCheckMarkSelectionNOTGeneral_TMP;
        GridCheckBoxRowSelector TempGridCheckMarkSelectionGeneral_TMP;
        /// <summary>
        /// Investigation statuses loaded in Load, with at least the columns Estatus and NUM_DOC.
        /// Both submenus are built from it, and the status handlers match a clicked caption back to
        /// a row here.
        /// </summary>
        DataTable _dtEstatus = new DataTable();
        /// <summary>
        /// Rows of the DOF tab. LOADONGRIDDOF replaces it, and the acknowledgement and status
        /// handlers pass it to VerificationBAL.
        /// </summary>
        DataTable DtDOF = new DataTable();
        /// <summary>
        /// Rows of the notifications tab. LOADONGRIDNOT replaces it; it is used the same way as
        /// DtDOF.
        /// </summary>
        DataTable DtNot = new DataTable();
        /// <summary>
        /// Rows of the summary tab. LOADONGRIDRESUMEN replaces it, and the grid's columns are
        /// rebuilt from its schema each time.
        /// </summary>
        DataTable DtResumen = new DataTable();

        /// <summary>
        /// True only from StartVerify until the first FINISHED, SHOWMSSG or SHOWERROR step. While
        /// it is false those steps leave Verify, mail and acknowledgement buttons unchanged.
        /// </summary>
        bool verificar = false;
        /// <summary>
        /// Log id reported by the IDBITACORA step. The mail handler sends it in place of the last
        /// stored history id whenever it is greater than zero.
        /// </summary>
        int IdBitacora = 0;
        /// <summary>
        /// Set once a run from this form shows its loading splash. Tab changes re-enable the
        /// acknowledgement button only when this is true, so before any run it keeps the disabled
        /// state it has in the designer.
        /// </summary>
        bool Acuse = false;
        /// <summary>
        /// Makes LOADFORMATRESUMEN add the RFC group summary only once for the life of the form.
        /// GroupSummary belongs to the view and survives the column rebuilds.
        /// </summary>
        bool Inicio = false;
        /// <summary>
        /// Chosen in the origin dialog and handed to VerificationBAL.SeeRFCIndidents on each run.
        /// </summary>
        CLS_Enums_Info.SeeRFCIncidents SeeRFCIncidents;
        #endregion

        #region Métodos privados
        /// <summary>
        /// Builds the descriptor given to the CLS_VerificationLNBL constructor in Load: a manual
        /// process (ISAUTO false) that runs with a form and without a server. The same three modes
        /// are set again through SetIsAuto, SetWithForm and SetWithServer0 before each run and each
        /// export.
        /// </summary>
        private CLS_LorvavexProcess_Info GetProcess()
        {
            return new CLS_LorvavexProcess_Info()
            {
                Id = 1,
                PROCESSID = "9f4085dd-1ccf-4bfe-814b-fc3456cb38AB",
                MODULE = "ListasNegras",
                NAME = "VerificacionListasNegras",
                DESCRIPTION = "Verifica los RFC en las listas negras de Lorvavex",
                ISAUTO = false,
                SERVER0 = false,
                FORM = true,
                SERVER0IP = "localhost",
                SERVER0PORT = 3578
            };
        }

        /// <summary>
        /// Starts one verification. It asks for the RFC origin, clears the previous results, copies
        /// the form settings into VerificationBAL and calls Start. Results then arrive through
        /// DownloadLS_OnCallback.
        /// </summary>
        private void StartVerify()
        {
            // Exceptions are rethrown unchanged, so they reach the Verify click handler, which
            // does not catch them.
            try
            {
                // Acts as a re-entry guard. A click while bEnableEvents is false does nothing. It
                // is set back to true here only when the dialog is cancelled, and otherwise by the
                // HIDELOADING step of the callback.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // Every run from this form is a general run, whatever the caller set.
                    VerifyStyle = CLS_Enums_Info.GeneralOrIndividual.General;

                    //Se selecciona el origen de los RFC
                    bool SeguirProceso = SelectOrigenRfCs();
                    // On a cancelled origin dialog events are turned back on and nothing is
                    // cleared, so the previous results stay on screen.
                    if (!SeguirProceso)
                    {
                        bEnableEvents = true;
                        return;
                    }


                    // Set before Start so that the callback steps raised by this run know it came
                    // from the Verify button.
                    verificar = true;
                    //Se borran los posibles datos previos presentados en las tablas
                    gridControlSAT.DataSource = null;
                    gridControlDOF.DataSource = null;
                    gridControlNotificaciones.DataSource = null;
                    // Verify stays disabled until FINISHED, SHOWMSSG or SHOWERROR turns it back on
                    // while verificar is true.
                    barButtonItemVerificar.Enabled = false;
                    
                    //limpiar tablas
                        this.DtGeneral.Clear();
                        // These Clear calls empty the tables now held in the fields. DtResumen is
                        // not cleared here, and the summary grid keeps its data until
                        // LOADONGRIDRESUMEN replaces the table.
                        this.DTIndividual.Clear();
                        this.DtDOF.Clear();
                        this.DtNot.Clear();

                    // Local copies take the property values at this moment; later changes to the
                    // properties do not affect the run that is starting.
                    CLS_Enums_Info.ArticleType NewArticle = CurrentArticle;
                    CLS_Enums_Info.OriginType nOrigin = Origin;
                    CLS_Enums_Info.VerificationType nTipoVerificacion = TipoVerificacion;
                    CLS_Enums_Info.GeneralOrIndividual nVerifyStyle = VerifyStyle;
                    
                    // Same three mode settings as the process descriptor: not automatic, with
                    // form, no server.
                    VerificationBAL.SetIsAuto(false);
                    VerificationBAL.SetWithForm(true);
                    VerificationBAL.SetWithServer0(false);

                    VerificationBAL.VerifyType = nTipoVerificacion;
                    VerificationBAL.ArtType = NewArticle;
                    VerificationBAL.OriginType = nOrigin;
                    VerificationBAL.StyleType = nVerifyStyle;
                    VerificationBAL.AutoSend = AutoMail;
                    VerificationBAL.InvoiceMod = InvoiceMod;
                    VerificationBAL.SaveInvoice = TotalSaves;
                    // The run always uses the Lite origin, whatever OriginVer was set to.
                    VerificationBAL.OriginVer = CLS_Enums_Info.OriginVerification.Lite;
                    VerificationBAL.SeeRFCIndidents = SeeRFCIncidents;

                    // Progress, tables and messages come back through the OnCallback handler
                    // subscribed in Load. The events flag stays off until its HIDELOADING step.
                    VerificationBAL.Start();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Shows the origin dialog. It returns true only when the user presses OK with an item
        /// selected, and only in that case does it overwrite Origin and SeeRFCIncidents. The dialog
        /// is disposed on both paths.
        /// </summary>
        private bool SelectOrigenRfCs()
        {
            OriginSelectionForm frmOrigen = new OriginSelectionForm();
            frmOrigen.StartPosition = FormStartPosition.CenterScreen;
            // Lists every OriginType name except Ninguno, in declaration order, so "no origin"
            // cannot be chosen.
            foreach (string sOrigen in Enum.GetNames(typeof(LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.OriginType)))
            {
                if (sOrigen != CLS_Enums_Info.OriginType.Ninguno.ToString())
                {
                    frmOrigen.comboBoxEditOrigen.Properties.Items.Add(sOrigen);
                }
            }
            // Preselects the first listed origin, so pressing OK without touching the combo still
            // gives a valid index.
            frmOrigen.comboBoxEditOrigen.SelectedIndex = 0;
            if (frmOrigen.ShowDialog() == DialogResult.OK)
            {
                // An index below zero counts as a cancel and leads to the false return below.
                if (frmOrigen.comboBoxEditOrigen.SelectedIndex >= 0)
                {
                    //Se obtiene el tipo de origen de los RFC
                    Origin = frmOrigen.Origin;
                    SeeRFCIncidents = frmOrigen.SeeRFCIncidents;
                    frmOrigen.Dispose();
                    return true;
                }
            }
            frmOrigen.Dispose();
            return false;
        }
        /// <summary>
        /// Replaces the ADJUNTOS editor with an image check box: an attachment icon when the value
        /// is true and a disabled icon otherwise, captioned "Adjuntos".
        /// </summary>
        private void CreateImageColumnSATGeneral()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewSAT.Columns)
            {
                if (gc.FieldName == "ADJUNTOS")
                {
                    RepositoryItemCheckEdit chkBox = (RepositoryItemCheckEdit)gridControlSAT.RepositoryItems.Add("CheckEdit");
                    chkBox.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.attachment_12x12;
                    chkBox.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Disable;
                    chkBox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;

                    gc.ColumnEdit = chkBox;
                    gc.Caption = "Adjuntos";
                }
            }
        }

        /// <summary>
        /// Same as the SAT version, for the DOF grid: ADJUNTOS shows the attachment icon when true
        /// and the disabled icon otherwise. Each call adds one more CheckEdit to the grid's
        /// RepositoryItems, and LOADONGRIDDOF calls it after every binding.
        /// </summary>
        private void CreateImageColumnDOFGeneral()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewDOF.Columns)
            {
                if (gc.FieldName == "ADJUNTOS")
                {
                    RepositoryItemCheckEdit chkBox = (RepositoryItemCheckEdit)gridControlDOF.RepositoryItems.Add("CheckEdit");
                    chkBox.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.attachment_12x12;
                    chkBox.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Disable;
                    chkBox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;

                    gc.ColumnEdit = chkBox;
                    gc.Caption = "Adjuntos";
                }
            }
        }

        /// <summary>
        /// Same image editor for ADJUNTOS on the notifications grid, called from LOADONGRIDNOT
        /// after each binding.
        /// </summary>
        private void CreateImageColumnNOTGeneral()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewNotificaciones.Columns)
            {
                if (gc.FieldName == "ADJUNTOS")
                {
                    RepositoryItemCheckEdit chkBox = (RepositoryItemCheckEdit)gridControlNotificaciones.RepositoryItems.Add("CheckEdit");
                    chkBox.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.attachment_12x12;
                    chkBox.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Disable;
                    chkBox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;

                    gc.ColumnEdit = chkBox;
                    gc.Caption = "Adjuntos";
                }
            }
        }
        /// <summary>
        /// Returns the Id of the latest stored history entry for CurrentArticle and the given
        /// style, or 0 when there is none. The mail handler reads 0 as "nothing to send".
        /// </summary>
        private int GetLastBitacora(LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.GeneralOrIndividual _Style)
        {
            int BitacoraId = 0;
            CLS_HistorialVerificacionArticulo69Info historial = new CLS_HistorialVerificacionArticulo69Info();
            CLS_HistorialVerificacionArticulo69BAL historyBAL = new CLS_HistorialVerificacionArticulo69BAL("");
            historial = historyBAL.GetLastHistorial(CurrentArticle, _Style);
            if (historial != null)
            {
                return historial.Id;
            }
            return BitacoraId;
        }
        /// <summary>
        /// Gives the SAT, DOF and NOTIFICACIONES columns of the summary grid check and
        /// disabled-check images, so a true value shows the check symbol. Any exception is
        /// swallowed, so columns not reached keep their default editor and the summary still loads.
        /// </summary>
        private void CreateImageColumnGeneral()
        {
            try
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn gd in gridViewResumen.Columns)
                {
                    if (gd.FieldName == "SAT")
                    {
                        // The editor is assigned through Columns by name; this is the same column
                        // that gd refers to, since its FieldName matched.
                        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoImage1 = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)gridControlResumen.RepositoryItems.Add("CheckEdit");
                        repoImage1.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.Symbol_Check;
                        repoImage1.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Symbol_CheckDisable;
                        repoImage1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
                        this.gridViewResumen.Columns["SAT"].ColumnEdit = repoImage1;
                    }
                    if (gd.FieldName == "DOF")
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoImage1 = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)gridControlResumen.RepositoryItems.Add("CheckEdit");
                        repoImage1.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.Symbol_Check;
                        repoImage1.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Symbol_CheckDisable;
                        repoImage1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
                        this.gridViewResumen.Columns["DOF"].ColumnEdit = repoImage1;
                    }
                    if (gd.FieldName == "NOTIFICACIONES")
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoImage1 = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)gridControlResumen.RepositoryItems.Add("CheckEdit");
                        repoImage1.ImageOptions.ImageChecked = global::BlackListsNET.Properties.Resources.Symbol_Check;
                        repoImage1.ImageOptions.ImageUnchecked = global::BlackListsNET.Properties.Resources.Symbol_CheckDisable;
                        repoImage1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
                        this.gridViewResumen.Columns["NOTIFICACIONES"].ColumnEdit = repoImage1;
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Writes a general investigation status and the current user's login into every table row
        /// whose RFC is checked on the summary grid. It does nothing unless the summary tab is
        /// selected.
        /// </summary>
        private void UpdateEstatusGeneral69B(string Estatus)
        {
            try
            {
                // The flags record which tables have the two status columns, so that tables
                // without them are skipped and no missing-column error is raised inside the loop.
                Boolean ESTATUSGEN69BSAT = false;
                Boolean USUARIOGEN69BSAT = false;
                Boolean ESTATUSGEN69BDOF = false;
                Boolean USUARIOGEN69BDOF = false;
                Boolean ESTATUSGEN69BPRE = false;
                Boolean USUARIOGEN69BPRE = false;
                Boolean ESTATUSGEN69BNOT = false;
                Boolean USUARIOGEN69BNOT = false;
                if (DtGeneral.Columns.Contains("EstatusInvestigacionGeneral".ToUpper())) { ESTATUSGEN69BSAT = true; }
                if (DtGeneral.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper())) { USUARIOGEN69BSAT = true; }
                if (DtDOF.Columns.Contains("EstatusInvestigacionGeneral".ToUpper())) { ESTATUSGEN69BDOF = true; }
                if (DtDOF.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper())) { USUARIOGEN69BDOF = true; }
                if (DtResumen.Columns.Contains("ESTATUSINVESTIGACIONGENERAL")) { ESTATUSGEN69BPRE = true; }
                if (DtResumen.Columns.Contains("USUARIOCAMBIOESTATUSGENERAL")) { USUARIOGEN69BPRE = true; }
                if (DtNot.Columns.Contains("EstatusInvestigacionGeneral".ToUpper())) { ESTATUSGEN69BNOT = true; }
                if (DtNot.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper())) { USUARIOGEN69BNOT = true; }

                // Only the summary tab's selection drives this update; on any other tab no rows
                // change and no grid is refreshed.
                if ((xtraTabControl.SelectedTabPage == xtraTabPageResumen))
                {
                    for (int i = 0; i < TempGridCheckMarkSelectionGeneral.SelectedCount; i++)
                    {
                        // Single quotes are doubled for the DataTable.Select expression. For
                        // example, an RFC A'B becomes the filter [RFC] = 'A''B'. Every row with
                        // that RFC is updated, so an RFC repeated across origins changes in all of
                        // its rows.
                        string vRFC = ((DataRowView)TempGridCheckMarkSelectionGeneral.GetSelectedRow(i)).Row["RFC"].ToString().Replace("'", "''");
                        // Select returns a snapshot array, so writing to the rows inside ForEach
                        // is allowed while the loop runs.
                        if (ESTATUSGEN69BSAT) { DtGeneral.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus); }
                        if (USUARIOGEN69BSAT) { DtGeneral.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = LORVAVEX.PROCNASA.GLOBAL.gUsuario.Login); }
                        if (ESTATUSGEN69BDOF) { DtDOF.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus); }
                        if (USUARIOGEN69BDOF) { DtDOF.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = LORVAVEX.PROCNASA.GLOBAL.gUsuario.Login); }
                        if (ESTATUSGEN69BNOT) { DtNot.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus); }
                        if (USUARIOGEN69BNOT) { DtNot.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = LORVAVEX.PROCNASA.GLOBAL.gUsuario.Login); }
                        if(ESTATUSGEN69BPRE) { DtResumen.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus); }
                        if(USUARIOGEN69BPRE) { DtResumen.Select("[RFC] = '" + vRFC + "'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = LORVAVEX.PROCNASA.GLOBAL.gUsuario.Login); }
                    }
                    // All four grids are refreshed, because one summary selection can change rows
                    // in all four tables.
                    gridControlResumen.RefreshDataSource();
                    gridControlDOF.RefreshDataSource();
                    gridControlSAT.RefreshDataSource();
                    gridControlNotificaciones.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // The original exception is wrapped with the method name. The UPDATEESTATUS step
                // catches it and shows the combined message.
                throw new Exception("UpdateEstatusGeneral: " + ex.Message);
            }

        }

        //Create columns
        public void CreateColumn(GridView gv, System.Data.DataTable dt)
        {
            // Builds one grid column per table column for the summary view, with captions from
            // SetTableCaption and field names in upper case.
            try
            {
                DevExpress.XtraGrid.Columns.GridColumn gc = null;
                // Returns early when the view already has more than one column. LOADONGRIDRESUMEN
                // clears the columns first, so after a reload the columns are always rebuilt.
                if (gv.Columns.Count > 1) { return; }
                if (dt != null)
                {
                    // Captions are set on the DataTable first, because each grid column copies
                    // dc.Caption below.
                    SetTableCaption("Resumen", dt);
                    foreach (DataColumn dc in dt.Columns)
                    {
                        gc = new DevExpress.XtraGrid.Columns.GridColumn();
                        // Field names are upper-cased. The rest of the form looks columns up by
                        // upper-case names such as RFC, ORIGEN and WARNING_RES.
                        gc.FieldName = dc.ColumnName.ToUpper();
                        gc.Caption = dc.Caption;
                        // WARNING_RES is added but hidden, so the row colouring rule in CreateRule
                        // can still read it.
                        if (gc.FieldName != "WARNING_RES")
                        {
                            gc.Visible = true;
                        }
                        else
                        {
                            gc.Visible = false;
                        }
                        gv.Columns.Add(gc);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CreateColumn: " + ex.Message);
            }
        }

        /// <summary>
        /// Adds a single rule named Advertencia that paints the whole row with the predefined Red
        /// Fill when WARNING_RES equals "True". Clearing first stops rules from piling up across
        /// reloads.
        /// </summary>
        private void CreateRule(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            try
            {
                DevExpress.XtraGrid.GridFormatRule gcRule = new DevExpress.XtraGrid.GridFormatRule();
                gv.FormatRules.Clear();
                // Always true right after Clear, so the rule is rebuilt on every call.
                if (gv.FormatRules.Count == 0)
                {
                    DevExpress.XtraEditors.FormatConditionRuleValue fc = new DevExpress.XtraEditors.FormatConditionRuleValue();
                    // If WARNING_RES is missing, the rule is still added but has no column to
                    // test.
                    if (gv.Columns.ColumnByFieldName("WARNING_RES") != null)
                    {
                        gcRule.Column = gv.Columns["WARNING_RES"];
                    }
                    fc.PredefinedName = "Red Fill";
                    fc.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
                    // bool.TrueString is the string "True", compared against the column's value.
                    fc.Value1 = bool.TrueString;
                    gcRule.Rule = fc;
                    gcRule.ApplyToRow = true;
                    gcRule.Name = "Advertencia";
                    gv.FormatRules.Add(gcRule);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CreateRule: " + ex.Message);
            }
        }
        /// <summary>
        /// Assigns readable captions to known column names for the section "Resumen", "SAT" or
        /// "DOF". An unknown section name, or a column the table lacks, leaves the captions
        /// unchanged.
        /// </summary>
        private void SetTableCaption(string sectionName, DataTable dt)
        {
            switch (sectionName)
            {
                case "Resumen":
                    this.SetColumnCaption(dt, "RAZON_SOCIAL", "Razón social");
                    this.SetColumnCaption(dt, "ORIGEN", "Origen");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACION", "Estatus de investigación");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general");
                    this.SetColumnCaption(dt, "USUARIOCAMBIOESTATUS", "Usuario que cambio el estatus");
                    this.SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio el estatus general");
                    this.SetColumnCaption(dt, "SAT", "SAT");
                    this.SetColumnCaption(dt, "TIPO SAT", "Tipo SAT");
                    this.SetColumnCaption(dt, "FECHA SAT", "Fecha SAT");
                    this.SetColumnCaption(dt, "DOF", "DOF");
                    this.SetColumnCaption(dt, "TIPO DOF", "Tipo DOF");
                    this.SetColumnCaption(dt, "FECHA DOF", "Fecha DOF");
                    this.SetColumnCaption(dt, "DIAS RESTANTES", "Días restantes");
                    this.SetColumnCaption(dt, "NOTIFICACIONES", "Notificaciones");
                    this.SetColumnCaption(dt, "TIPO NOTIFICACION", "Tipo notificación");
                    this.SetColumnCaption(dt, "FECHA NOTIFICACION", "Fecha notificación");
                    this.SetColumnCaption(dt, "ADVERTENCIA", "Advertencia");
                    this.SetColumnCaption(dt, "WARNING_RES", "Warning res");
                    break;
                // SAT section, applied to DtGeneral when LOADONGRIDGENERALINICIO binds it.
                case "SAT":
                    this.SetColumnCaption(dt, "ID", "ID");
                    this.SetColumnCaption(dt, "RFC", "RFC");
                    this.SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    this.SetColumnCaption(dt, "TIPO", "Tipo");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACION", "Estatus de investigación");
                    this.SetColumnCaption(dt, "USUARIOCAMBIODEESTATUS", "Usuario que cambio el estatus");
                    this.SetColumnCaption(dt, "PERSONA", "Persona");
                    this.SetColumnCaption(dt, "FECHAINICIAL", "Fecha inicial");
                    this.SetColumnCaption(dt, "FECHAPUBLICACION", "Fecha de publicación");
                    this.SetColumnCaption(dt, "ORIGEN", "Origen");
                    this.SetColumnCaption(dt, "FECHAINICIALCORREGIDA", "Fecha inicial corregida");
                    this.SetColumnCaption(dt, "ADJUNTOS", "Adjuntos");
                    this.SetColumnCaption(dt, "INFOSATPRESUNTO", "Info SAT presunto");
                    this.SetColumnCaption(dt, "FECHASATPRESUNTO", "Fecha SAT presunto");
                    this.SetColumnCaption(dt, "INFODOFPRESUNTO", "Info DOF presunto");
                    this.SetColumnCaption(dt, "FECHADOFPRESUNTO", "Fecha DOF presunto");
                    this.SetColumnCaption(dt, "INFODESVIRTUARON", "Info desvirtuaron");
                    this.SetColumnCaption(dt, "FECHASATDESVIRTUARON", "Fecha SAT desvirtuaron");
                    this.SetColumnCaption(dt, "INFODESVIRTUARONDOF", "Info desvirtuaron DOF");
                    this.SetColumnCaption(dt, "FECHADOFDESVIRTUARON", "Fecha DOF desvirtuaron");
                    this.SetColumnCaption(dt, "INFODEFINITIVO", "Info DOF defenitivo");
                    this.SetColumnCaption(dt, "FECHASATDEFINITIVO", "Fecha defenitivo");
                    this.SetColumnCaption(dt, "INFODEFINITIVODOF", "Info definitivo DOF");
                    this.SetColumnCaption(dt, "FECHASATDEFINITIVO", "Fecha SAT definitivo");
                    this.SetColumnCaption(dt, "INFODEFINITIVODOF", "Info definitivo DOF");
                    this.SetColumnCaption(dt, "FECHADOFDEFINITIVO", "Fecha DOF definitivo");
                    this.SetColumnCaption(dt, "INFOSENTENCIAFAVORABLE", "Info sentencia favorable");
                    this.SetColumnCaption(dt, "FECHASATSENTENCIAFAVORABLE", "Fecha SAT sentencia favorable");
                    this.SetColumnCaption(dt, "INFOSENTENCIAFAVORABLEDOF", "Info sentencia favorable DOF ");
                    this.SetColumnCaption(dt, "FECHADOFSENTENCIAFAVORABLE", "Fecha DOF sentencia favorable");
                    this.SetColumnCaption(dt, "USUARIOCAMBIOESTATUS", "Usuario que cambio el estatus");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general");
                    this.SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio esatus general");
                    this.SetColumnCaption(dt, "SUBTIPO", "SubTipo");
                    this.SetColumnCaption(dt, "FECHACANCELACIONCSD", "Fecha de cancelación CSD");
                    this.SetColumnCaption(dt, "ADMINISTRACIONCANCELACION", "Administración de cancelación");
                    this.SetColumnCaption(dt, "EJERCICIO", "Ejercicio");
                    this.SetColumnCaption(dt, "PERIODO", "Periodo");
                    break;
                // DOF section, used for both DtDOF and DtNot, so the two tables get the same
                // captions for columns that share a name.
                case "DOF":
                    this.SetColumnCaption(dt, "RFC", "RFC ");
                    this.SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    this.SetColumnCaption(dt, "OFICIO", "Oficio ");
                    this.SetColumnCaption(dt, "FECHADEPUBLICACION", "Fecha de publicación");
                    this.SetColumnCaption(dt, "DIASRESTANTES", "Dias restantes");
                    this.SetColumnCaption(dt, "FECHANOTIFICACION", "Fecha notificación");
                    this.SetColumnCaption(dt, "FECHACAPTURANASA", "Fecha captura LORVAVEX");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACION", "Estatus investigación");
                    this.SetColumnCaption(dt, "USUARIOCAMBIODEESTATUS", "Usuario que cambio el estatus");
                    this.SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general");
                    this.SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio el estatus general");
                    this.SetColumnCaption(dt, "ADJUNTOS", "Adjuntos");
                    break;
            }
        }
        /// <summary>
        /// Sets the caption only when the column exists, so each caption list may name columns that
        /// a given table does not have.
        /// </summary>
        private void SetColumnCaption(DataTable dt, string columnname, string caption)
        {
            if (dt.Columns.Contains(columnname))
            {
                dt.Columns[columnname].Caption = caption;
            }
        }
        /// <summary>
        /// Returns the view's data rows in their current filtered and sorted order. DataRowCount
        /// counts only data rows, not group rows. The mail handler calls it with T = DataRowView.
        /// </summary>
        public static List<T> GetFilteredData<T>(ColumnView view)
        {
            List<T> result = new List<T>();
            for (int i = 0; i < view.DataRowCount; i++)
                result.Add((T)view.GetRow(i));
            return result;
        }
        /// <summary>
        /// Copies the given rows into a new table built from the first row's source table. Only
        /// names and types are copied, so captions, keys and expressions are absent. For example, 3
        /// rows from an 8-column table give a 3-row, 8-column table; an empty list gives null.
        /// </summary>
        public static DataTable ConvertListToDataTable(List<DataRowView> rowViews)
        {
            DataTable dt = new DataTable();
            if (rowViews.Count == 0) { return null; }

            foreach (DataColumn c in rowViews[0].DataView.Table.Columns)
            {
                dt.Columns.Add(c.ColumnName, c.DataType);
            }

            foreach (DataRowView rowView in rowViews)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                {
                    dr[c.ColumnName] = rowView[c.ColumnName];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region Comportamientos
        /// <summary>
        /// Prepares the form: hides parts that do not apply to the article, makes sure
        /// configuration exists, builds the status menus and selectors, and creates and subscribes
        /// VerificationBAL. It has no try block, so any failure here propagates out of the Load
        /// event.
        /// </summary>
        private void BlackListVerificationForm_Load(object sender, EventArgs e)
        {
            // Tabs 2 and 3 are DOF and notifications, going by the order set in the designer
            // (Resumen, SAT, DOF, Not); reordering the tabs there changes which pages this hides.
            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69 || CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69Extraordinario)
            {
                //Pestañas fantasmas
                xtraTabControl.TabPages[2].PageVisible = false;
                xtraTabControl.TabPages[3].PageVisible = false;
                //Labels fantasmas
                LabelFechaDescargaNOT.Visible = false;
                // The history button only works on the DOF and notification tabs, which are hidden
                // for these articles.
                barButtonItemHistorialO.Visibility = BarItemVisibility.Never;

                // Items 6 and 5 hold the notification date caption and value, items 9 and 8 the
                // DOF ones, and emptySpaceItem2 is the spacer below them. Hiding them all removes
                // the whole second header row.
                layoutControlItem6.Visibility = LayoutVisibility.Never;
                layoutControlItem5.Visibility = LayoutVisibility.Never;
                layoutControlItem9.Visibility = LayoutVisibility.Never;
                layoutControlItem8.Visibility = LayoutVisibility.Never;
                emptySpaceItem2.Visibility = LayoutVisibility.Never;
                // The general status submenu is hidden for these articles too.
                barButtonItemEstatusG.Visibility = BarItemVisibility.Never;
            }

            //Checar si existe configuración del sistema, sino abrir la configuración para llenar datos necesarios
            CLS_ConfiguracionLNInfo ConfigInfo = new CLS_ConfiguracionLNInfo();
            // A missing configuration, or one without either download folder, opens the
            // configuration dialog modally. The values are not read again after it closes.
            ConfigInfo = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo();
            GeneralConfigForm frm = new GeneralConfigForm();

            if (ConfigInfo == null)
            {
                frm.ShowDialog();
            }
            else if (string.IsNullOrEmpty(ConfigInfo.DirDescargaCSV) || string.IsNullOrEmpty(ConfigInfo.DirDescargaXML))
            {
                frm.ShowDialog();
            }
            // Disposed whether or not the dialog was shown.
            frm.Dispose();

            CLS_EstatusInvestigacionBAL estatusBAL = new CLS_EstatusInvestigacionBAL();
            // Status list used to build both submenus and later to map clicked captions back to a
            // status.
            this._dtEstatus = estatusBAL.ListaEstatusInvestigacion();


            // Each status row gets its own button in each submenu. The two loops create separate
            // buttons, so each submenu's items raise a different handler. For example, 4 rows give
            // 4 items per submenu and 8 buttons in total.
            foreach (DataRow rowEstatus in this._dtEstatus.Rows)
            {
                this.ButtonTEMP = new BarButtonItem(this.RibbonControl.Manager, rowEstatus["Estatus"].ToString());
                // NUM_DOC becomes the item Id. A null value in that column makes Convert.ToInt32
                // throw and stops Load.
                this.ButtonTEMP.Id = Convert.ToInt32(rowEstatus["NUM_DOC"]);
                this.ButtonTEMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonTEMP_ItemClick);
                this.EstInvestbarSubItem.AddItem(this.ButtonTEMP);
            }
            foreach (DataRow rowEstatus in this._dtEstatus.Rows)
            {
                this.ButtonTEMP = new BarButtonItem(this.RibbonControl.Manager, rowEstatus["Estatus"].ToString());
                this.ButtonTEMP.Id = Convert.ToInt32(rowEstatus["NUM_DOC"]);
                this.ButtonTEMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonEstatusG_ItemClick);
                this.barButtonItemEstatusG.AddItem(this.ButtonTEMP);
            }

            // Selectors attach to the views once. They stay with the views when the data source is
            // replaced, so checked state must be read through them after each reload.
            TempGridCheckMarkSelectionSATGeneral = new GridCheckBoxRowSelector(gridViewSAT);
            TempGridCheckMarkSelectionDOFGeneral = new GridCheckBoxRowSelector(gridViewDOF);
            TempGridCheckMarkSelectionNOTGeneral = new GridCheckBoxRowSelector(gridViewNotificaciones);
            TempGridCheckMarkSelectionGeneral = new GridCheckBoxRowSelector(gridViewResumen);
            // Shows the form's Name in the status bar caption item.
            this.FormNameBarStaticItem.Caption = this.Name;
            splash = new CTRL_LoadingSplash(this);
            CLS_LorvavexProcess_Info Process = GetProcess();
            // The descriptor from GetProcess fixes the process identity and modes for every later
            // call.
            VerificationBAL = new CLS_VerificationLNBL(Process, "");
            VerificationBAL.OriginVer = OriginVer;
            // Subscribed before any Start or LoadDefaultValues call, so steps raised during those
            // calls already reach the grids.
            VerificationBAL.OnCallback += new CLS_VerificationLNBL.Callback(DownloadLS_OnCallback);
                // Whichever branch runs, the number passed equals Convert.ToInt32(CurrentArticle),
                // so every article reaches LoadDefaultValues with its own enum value.
                if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69)
                {
                    // Each article loads its own defaults, always with origin Ambos.
                    VerificationBAL.LoadDefaultValues(CLS_Enums_Info.OriginType.Ambos, Convert.ToInt32(CLS_Enums_Info.ArticleType.Articulo69), TipoVerificacion);
                }
                else if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69Extraordinario)
                {
                    VerificationBAL.LoadDefaultValues(CLS_Enums_Info.OriginType.Ambos, Convert.ToInt32(CLS_Enums_Info.ArticleType.Articulo69Extraordinario), TipoVerificacion);
                }
                else
                {
                    VerificationBAL.LoadDefaultValues(CLS_Enums_Info.OriginType.Ambos, Convert.ToInt32(CurrentArticle), TipoVerificacion);
                }
        }
        /// <summary>
        /// Verify starts a new run through StartVerify, which ignores the click while events are
        /// disabled.
        /// </summary>
        private void barButtonItemVerificar_ItemClick(object sender, ItemClickEventArgs e)
        {
            StartVerify();
        }
        private void simpleButtonLimpiar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the grid of the selected tab to an Excel file and opens it. Any error is shown
        /// in a message box instead of being thrown.
        /// </summary>
        private void barButtonItemExportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Sets the same modes as a run before exporting.
                VerificationBAL.SetIsAuto(false);
                VerificationBAL.SetWithForm(true);
                VerificationBAL.SetWithServer0(false);

                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    CLS_Excel.ExportAndOpenExcelFile(gridControlSAT);
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    CLS_Excel.ExportAndOpenExcelFile(gridControlDOF);
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    CLS_Excel.ExportAndOpenExcelFile(gridControlNotificaciones);
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    CLS_Excel.ExportAndOpenExcelFile(gridControlResumen);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Receives every step from VerificationBAL and dispatches on e.StepCustom. Unknown step
        /// names are ignored. Any exception in a step is shown in a message box and not rethrown,
        /// so one failing step does not stop later ones.
        /// </summary>
        private void DownloadLS_OnCallback(object sender, LORVAVEX.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo e)
        {
            try
            {
                switch (e.StepCustom)
                {
                    // Disables events and shows the splash with the general and detail text. For a
                    // run started here, Verify stays disabled and Acuse becomes true, so tab
                    // changes may re-enable the acknowledgement button.
                    case "SHOWLOADING":
                        {
                            bEnableEvents = false;
                            this.splash.Show(e.MssgGral, e.MssgDet);
                            if (verificar)
                            {
                                barButtonItemVerificar.Enabled = false;
                                Acuse = true;
                            }
                            break;
                        }
                    // Fills the progress bar, repaints, and waits one second on the calling thread
                    // so the full bar is visible before the completion message.
                    case "FINISHED":
                        {
                            this.splash.SetProgressValue(100);
                            this.splash.Refresh();
                            System.Threading.Thread.Sleep(1000);
                            MessageBox.Show("Proceso finalizado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // For a run started from Verify, this step, SHOWMSSG and SHOWERROR all
                            // re-enable Verify, mail and acknowledgement and end the run by
                            // clearing verificar.
                            if (verificar)
                            {
                                barButtonItemVerificar.Enabled = true;
                                verificar = false;
                                bbEnviarMail.Enabled = true;
                                barButtonItemAcuse.Enabled = true;
                                Acuse = true;
                            }
                            break;
                        }
                    // The step in this form that turns events back on after a run, which lets
                    // Verify and mail be used again.
                    case "HIDELOADING":
                        {
                            bEnableEvents = true;
                            this.splash.Hide();
                            break;
                        }
                    // Shows a message from the process. For a run started here it also ends the
                    // run, like FINISHED.
                    case "SHOWMSSG":
                        {
                            MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (verificar)
                            {
                                barButtonItemVerificar.Enabled = true;
                                verificar = false;
                                bbEnviarMail.Enabled = true;
                                barButtonItemAcuse.Enabled = true;
                                Acuse = true;
                            }
                            break;
                        }
                    // Same as SHOWMSSG but with the error icon; the run is still ended and the
                    // buttons re-enabled.
                    case "SHOWERROR":
                        {
                            MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (verificar)
                            {
                                barButtonItemVerificar.Enabled = true;
                                verificar = false;
                                bbEnviarMail.Enabled = true;
                                barButtonItemAcuse.Enabled = true;
                                Acuse = true;
                            }
                            break;
                        }
                    // Replaces DtGeneral with the received table and binds it to the SAT grid.
                    // CreateImageColumnSATGeneral searches the view's columns for ADJUNTOS, so it
                    // runs after binding, and the widths are fitted last.
                    case "LOADONGRIDGENERALINICIO":
                        {
                            DtGeneral = e.TableValue;
                            SetTableCaption("SAT", DtGeneral);
                            gridControlSAT.DataSource = DtGeneral;
                            gridControlSAT.RefreshDataSource();
                            this.gridViewSAT.ExpandAllGroups();
                            CreateImageColumnSATGeneral();
                            gridViewSAT.BestFitColumns();
                            break;
                        }
                    // Shows the last verification date exactly as the process sends it.
                    case "CONTROLDATEVERIFICATION":
                        {
                            labelControlDateVerificacion.Text = e.StrValue;
                            break;
                        }

                    // The caption depends on TipoVerificacion. A null date becomes an empty label
                    // instead of an error.
                    case "LOADFECHADESCARGA":
                        {
                            if (this.TipoVerificacion == CLS_Enums_Info.VerificationType.General)
                            {
                                this.labelDescargaSAT.Text = "Última descarga SAT:";
                            }
                            else
                            {
                                this.labelDescargaSAT.Text = "Fecha de actualización listas SAT:";
                            }
                            this.LabelFechaDescargaSAT.Text = e.StrValue != null ? e.StrValue : "";
                            break;
                        }

                    // Formats the corrected-date column of the SAT grid as year/month/day with
                    // slashes. Articulo69 uses FECHAINICIALCORREGIDA and every other article uses
                    // FECHASATPRESUNTOCORREGIDA; if the column is absent nothing changes.
                    case "LOADFORMAT":
                        {

                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69)
                            {
                                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewSAT.Columns)
                                {
                                    if (gc.FieldName == "FECHAINICIALCORREGIDA")
                                    {
                                        gridViewSAT.Columns["FECHAINICIALCORREGIDA"].DisplayFormat.FormatString = "yyyy/MM/dd";
                                        gridViewSAT.Columns["FECHAINICIALCORREGIDA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                                    }
                                }
                            }
                            else
                            {
                                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewSAT.Columns)
                                {
                                    if (gc.FieldName == "FECHASATPRESUNTOCORREGIDA")
                                    {
                                        gridViewSAT.Columns["FECHASATPRESUNTOCORREGIDA"].DisplayFormat.FormatString = "yyyy/MM/dd";
                                        gridViewSAT.Columns["FECHASATPRESUNTOCORREGIDA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                                    }
                                }
                            }


                            // Old grouping is removed first. The view is grouped by ORIGEN and
                            // then TIPO only when both columns exist; otherwise it stays
                            // ungrouped.
                            gridViewSAT.ClearGrouping();
                            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewSAT.Columns)
                            {
                                if (gc.FieldName == "ORIGEN")
                                {
                                    foreach (DevExpress.XtraGrid.Columns.GridColumn gcc in gridViewSAT.Columns)
                                    {
                                        if (gcc.FieldName == "TIPO")
                                        {
                                            DevExpress.XtraGrid.Columns.GridColumn colGrouping = this.gridViewSAT.Columns["ORIGEN"];
                                            DevExpress.XtraGrid.Columns.GridColumn colPublisher = this.gridViewSAT.Columns["TIPO"];
                                            // BeginSort and EndSort apply both group indexes in
                                            // one re-sort.
                                            this.gridViewSAT.BeginSort();
                                            colGrouping.GroupIndex = 0;
                                            colPublisher.GroupIndex = 1;
                                            this.gridViewSAT.EndSort();
                                            gridViewSAT.ExpandAllGroups();
                                            break;
                                        }
                                    }
                                }

                            }

                            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewSAT.Columns)
                            {
                                if (gc.FieldName == "RFC")
                                {
                                    // Each LOADFORMAT call replaces the total and the group
                                    // summary of RFC.
                                    DevExpress.XtraGrid.GridColumnSummaryItem GridColumnSummaryItem1;
                                    GridColumnSummaryItem1 = new DevExpress.XtraGrid.GridColumnSummaryItem();
                                    GridColumnSummaryItem1.FieldName = "RFC";
                                    GridColumnSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    // For example, 25 rows show as "Total: 25" and no rows as
                                    // "Total: 0".
                                    GridColumnSummaryItem1.DisplayFormat = "Total: {0}";
                                    //Sumar el total
                                    this.gridViewSAT.Columns["RFC"].Summary.Clear();
                                    this.gridViewSAT.Columns["RFC"].Summary.Add(GridColumnSummaryItem1);

                                    DevExpress.XtraGrid.GridGroupSummaryItem SGR1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                    SGR1.FieldName = "RFC";
                                    SGR1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    // Group rows show the row count in each group; for example, a
                                    // group of 12 rows shows "Total = 12".
                                    SGR1.DisplayFormat = "Total = {0:#.#}";
                                    this.gridViewSAT.GroupSummary.Clear();
                                    this.gridViewSAT.GroupSummary.Add(SGR1);
                                    break;
                                }
                            }

                            break;
                        }
                    // Stores the log id of the run so the mail handler can send it.
                    case "IDBITACORA":
                        {
                            this.IdBitacora = e.IntValue;
                            break;
                        }
                    // Shows a report: e.Obj must be a DataSet and e.StrValue the report path. The
                    // viewer is modal and is disposed after it closes.
                    case "LOADREPORTRPT":
                        {
                            ReportViewerForm frm = new ReportViewerForm();
                            frm.ReportSource = (DataSet)e.Obj;
                            frm.RPTPath = e.StrValue;
                            frm.ShowDialog();
                            frm.Dispose();
                            break;
                        }
                    // Replaces the field EstInvestbarSubItem with the BarSubItem carried in e.Obj.
                    // From then on the tab-change handler enables or disables that object instead
                    // of the designer's submenu.
                    case "BUTTONTEMP":
                        {
                            EstInvestbarSubItem = new BarSubItem();
                            EstInvestbarSubItem = (BarSubItem)e.Obj;
                            break;
                        }
                    // Replaces DtDOF with the received table, sets the DOF captions, binds it,
                    // adds the ADJUNTOS image editor and fits the widths, in the same order as the
                    // SAT step.
                    case "LOADONGRIDDOF":
                        {
                            DtDOF = e.TableValue;
                            SetTableCaption("DOF", DtDOF);
                            gridControlDOF.DataSource = DtDOF;
                            gridControlDOF.RefreshDataSource();
                            this.gridViewDOF.ExpandAllGroups();
                            CreateImageColumnDOFGeneral();
                            gridViewDOF.BestFitColumns();
                            break;
                        }
                    // Same sequence for the notifications grid, using the DOF caption set.
                    case "LOADONGRIDNOT":
                        {
                            DtNot = e.TableValue;
                            SetTableCaption("DOF", DtNot);
                            gridControlNotificaciones.DataSource = DtNot;
                            gridControlNotificaciones.RefreshDataSource();
                            this.gridViewNotificaciones.ExpandAllGroups();
                            CreateImageColumnNOTGeneral();
                            gridViewNotificaciones.BestFitColumns();
                            break;
                        }
                    // Groups the DOF grid by ORIGEN then TIPO when both exist and sets the RFC
                    // total and group count. Both checks run in one pass over the columns; the
                    // result is the same as the SAT version.
                    case "LOADFORMATDOF":
                        {
                            gridViewDOF.ClearGrouping();
                            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewDOF.Columns)
                            {
                                if (gc.FieldName == "ORIGEN")
                                {
                                    foreach (DevExpress.XtraGrid.Columns.GridColumn gcc in gridViewDOF.Columns)
                                    {
                                        if (gcc.FieldName == "TIPO")
                                        {
                                            DevExpress.XtraGrid.Columns.GridColumn colGrouping = this.gridViewDOF.Columns["ORIGEN"];
                                            DevExpress.XtraGrid.Columns.GridColumn colPublisher = this.gridViewDOF.Columns["TIPO"];
                                            this.gridViewDOF.BeginSort();
                                            colGrouping.GroupIndex = 0;
                                            colPublisher.GroupIndex = 1;
                                            this.gridViewDOF.EndSort();
                                            gridViewDOF.ExpandAllGroups();
                                            break;
                                        }
                                    }
                                }
                                if (gc.FieldName == "RFC")
                                {

                                    DevExpress.XtraGrid.GridColumnSummaryItem GridColumnSummaryItem1;
                                    GridColumnSummaryItem1 = new DevExpress.XtraGrid.GridColumnSummaryItem();
                                    GridColumnSummaryItem1.FieldName = "RFC";
                                    GridColumnSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    GridColumnSummaryItem1.DisplayFormat = "Total: {0}";
                                    //Sumar el total
                                    this.gridViewDOF.Columns["RFC"].Summary.Clear();
                                    this.gridViewDOF.Columns["RFC"].Summary.Add(GridColumnSummaryItem1);

                                    DevExpress.XtraGrid.GridGroupSummaryItem SGR1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                    SGR1.FieldName = "RFC";
                                    SGR1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    SGR1.DisplayFormat = "Total = {0:#.#}";
                                    this.gridViewDOF.GroupSummary.Clear();
                                    this.gridViewDOF.GroupSummary.Add(SGR1);
                                }
                            }
                            break;
                        }
                    // Same grouping and RFC totals for the notifications grid.
                    case "LOADFORMATNOT":
                        {
                            gridViewNotificaciones.ClearGrouping();
                            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewNotificaciones.Columns)
                            {
                                if (gc.FieldName == "ORIGEN")
                                {
                                    foreach (DevExpress.XtraGrid.Columns.GridColumn gcc in gridViewNotificaciones.Columns)
                                    {
                                        if (gcc.FieldName == "TIPO")
                                        {
                                            DevExpress.XtraGrid.Columns.GridColumn colGrouping = this.gridViewNotificaciones.Columns["ORIGEN"];
                                            DevExpress.XtraGrid.Columns.GridColumn colPublisher = this.gridViewNotificaciones.Columns["TIPO"];
                                            this.gridViewNotificaciones.BeginSort();
                                            colGrouping.GroupIndex = 0;
                                            colPublisher.GroupIndex = 1;
                                            this.gridViewNotificaciones.EndSort();
                                            gridViewNotificaciones.ExpandAllGroups();
                                            break;
                                        }
                                    }
                                }
                                if (gc.FieldName == "RFC")
                                {

                                    DevExpress.XtraGrid.GridColumnSummaryItem GridColumnSummaryItem1;
                                    GridColumnSummaryItem1 = new DevExpress.XtraGrid.GridColumnSummaryItem();
                                    GridColumnSummaryItem1.FieldName = "RFC";
                                    GridColumnSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    GridColumnSummaryItem1.DisplayFormat = "Total: {0}";
                                    //Sumar el total
                                    this.gridViewNotificaciones.Columns["RFC"].Summary.Clear();
                                    this.gridViewNotificaciones.Columns["RFC"].Summary.Add(GridColumnSummaryItem1);

                                    DevExpress.XtraGrid.GridGroupSummaryItem SGR1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                    SGR1.FieldName = "RFC";
                                    SGR1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    SGR1.DisplayFormat = "Total = {0:#.#}";
                                    this.gridViewNotificaciones.GroupSummary.Clear();
                                    this.gridViewNotificaciones.GroupSummary.Add(SGR1);
                                }
                            }
                            break;
                        }
                    // Caption depends on TipoVerificacion, and the date text is shown as received.
                    case "LOADFECHADESCARGADOF":
                        {
                            if (this.TipoVerificacion == CLS_Enums_Info.VerificationType.General)
                            {
                                this.LabelFechaDescargaDOF.Text = "Última descarga DOF:";
                            }
                            else
                            {
                                this.LabelFechaDescargaDOF.Text = "Fecha de actualización listas DOF:";
                            }
                            this.labelControlDateDescargaDOF.Text = e.StrValue;
                            break;
                        }
                    // Same as the DOF date step, for the notification labels.
                    case "LOADFECHADESCARGANOT":
                        {
                            if (this.TipoVerificacion == CLS_Enums_Info.VerificationType.General)
                            {
                                this.LabelFechaDescargaNOT.Text = "Última descarga notificaciones:";
                            }
                            else
                            {
                                this.LabelFechaDescargaNOT.Text = "Fecha de actualización listas notificaciones:";
                            }
                            this.labelControlDateDescargaNOT.Text = e.StrValue;
                            break;
                        }
                    // Clearing the columns lets CreateColumn pass its guard and rebuild them from
                    // the new table's schema. The table is then bound, the check images set and
                    // the warning rule added before the widths are fitted.
                    case "LOADONGRIDRESUMEN":
                        {
                            DtResumen = e.TableValue;
                            gridViewResumen.Columns.Clear();
                            CreateColumn(gridViewResumen, DtResumen);
                            gridControlResumen.DataSource = DtResumen;
                            gridControlResumen.RefreshDataSource();
                            this.gridViewResumen.ExpandAllGroups();
                            CreateImageColumnGeneral();
                            CreateRule(gridViewResumen);
                            gridViewResumen.BestFitColumns();
                            break;
                        }
                    // Applies the received status to the checked summary RFCs in all four tables
                    // through UpdateEstatusGeneral69B.
                    case "UPDATEESTATUS":
                        {
                            UpdateEstatusGeneral69B(e.StrValue);

                            break;
                        }
                    // Groups the summary only by ORIGEN. The RFC column summary is added without
                    // clearing because LOADONGRIDRESUMEN rebuilds the columns, which drops earlier
                    // items. The group summary lives on the view, so Inicio keeps it from being
                    // added twice.
                    case "LOADFORMATRESUMEN":
                        {
                            gridViewResumen.ClearGrouping();
                            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridViewResumen.Columns)
                            {
                                if (gc.FieldName == "ORIGEN")
                                {
                                    foreach (DevExpress.XtraGrid.Columns.GridColumn gcc in gridViewResumen.Columns)
                                    {
                                        if (gcc.FieldName == "ORIGEN")
                                        {
                                            DevExpress.XtraGrid.Columns.GridColumn colGrouping = this.gridViewResumen.Columns["ORIGEN"];
                                            this.gridViewResumen.BeginSort();
                                            colGrouping.GroupIndex = 0;
                                            this.gridViewResumen.EndSort();
                                            gridViewResumen.ExpandAllGroups();
                                            break;
                                        }
                                    }
                                }
                                if (gc.FieldName == "RFC")
                                {

                                    DevExpress.XtraGrid.GridColumnSummaryItem GridColumnSummaryItem1;
                                    GridColumnSummaryItem1 = new DevExpress.XtraGrid.GridColumnSummaryItem();
                                    GridColumnSummaryItem1.FieldName = "RFC";
                                    GridColumnSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    GridColumnSummaryItem1.DisplayFormat = "Total: {0}";
                                    //Sumar el total   
                                    this.gridViewResumen.Columns["RFC"].Summary.Add(GridColumnSummaryItem1);
                                    if (!this.Inicio)
                                    {
                                        DevExpress.XtraGrid.GridGroupSummaryItem SGR1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                        SGR1.FieldName = "RFC";
                                        SGR1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                        SGR1.DisplayFormat = "Total = {0:#.#}";
                                        this.gridViewResumen.GroupSummary.Add(SGR1);
                                        this.Inicio = true;
                                    }
                                }
                            }
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens an invoice subset for one checked RFC, if the satellite this button checks for is
        /// installed. The subset button's parameters FILTER_PARM01 and FILTER_PARM02 are filled
        /// with the row's RFC and Origen values and passed to CLS_Process.
        /// </summary>
        private void barButtonItemComprobantesAuditaNET_ItemClick(object sender, ItemClickEventArgs e)
        {
            CLS_SatelliteBAL satelliteBAL = new CLS_SatelliteBAL();


            //Revisar si está instalado AuditaNET
            if (satelliteBAL.GetSatellite("AuditaNET") != null)
            {
                CLS_SubSet BalSubSet = new CLS_SubSet();
                CLS_SubsetInfo infSubSet = BalSubSet.GetSubSetConfiguration("SubSetFactByPagosAuditaNET_LN");
                // Without the subset configuration nothing is run; the message asks for the CHK to
                // be executed.
                if (infSubSet == null)
                {
                    MessageBox.Show("No se encuentra el subconjunto, favor de ejecutar el CHK BlackLists.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                CLS_ButtonInfo objSubSetButton = new CLS_ButtonInfo();
                objSubSetButton.MinetraOptionType = CLS_OptionTypeInfo.eMinetraElement.SubSet;
                // Names the two filter parameters and the fields they stand for. Their values come
                // from the hashtable built for the selected row.
                objSubSetButton.MinetraParameters = "FILTER_PARM01=&RFC;FILTER_PARM02=&ORIGEN";
                objSubSetButton.Description = "Visualizar facturas de RFC";
                objSubSetButton.Enabled = true;
                objSubSetButton.Id = 10000;
                objSubSetButton.IdConfiguracion = 1;
                objSubSetButton.OptionTypeId = infSubSet.Id.ToString();
                objSubSetButton.Order = Convert.ToInt16(1);
                objSubSetButton.ProcessType = LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks.CLS_ButtonInfo.eType.ReportEngine;
                objSubSetButton.ProgramName = "Subset_F_AuditaNET";
                objSubSetButton.ProgramSectionName = "";
                objSubSetButton.Prompt = "FacturaxRFC_AuditaNET";


                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    // Exactly one checked row is required. Zero or several both show the same
                    // one-at-a-time message.
                    if (TempGridCheckMarkSelectionSATGeneral != null && TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        // Row["Origen"] also finds a column named ORIGEN, because DataTable column
                        // lookup falls back to a case-insensitive match.
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;                                                      
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFGeneral != null && TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTGeneral != null && TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    if (TempGridCheckMarkSelectionGeneral != null && TempGridCheckMarkSelectionGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }


            }
            else
            {
                // When the satellite is missing, the checks on all four grids are cleared as well
                // as the message being shown.
                MessageBox.Show("No se encuentra instalado AuditaNET", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TempGridCheckMarkSelectionSATGeneral.ClearSelection();
                TempGridCheckMarkSelectionDOFGeneral.ClearSelection();
                TempGridCheckMarkSelectionNOTGeneral.ClearSelection();
                TempGridCheckMarkSelectionGeneral.ClearSelection();
            }

        }
        /// <summary>
        /// Sends the visible, filtered rows of each grid by mail. The copies go into local tables,
        /// so DtDOF, DtNot and DtResumen stay bound to their grids.
        /// </summary>
        private void bbEnviarMail_ItemClick(object sender, ItemClickEventArgs e)
        {


            // Exceptions are rethrown to the ribbon click event unchanged.
            try
            {

                CLS_Enums_Info.GeneralOrIndividual EnumEnvio = CLS_Enums_Info.GeneralOrIndividual.General;
                // Runs only while events are enabled and turns them off at once. Each early exit
                // below turns them back on.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    EnumEnvio = CLS_Enums_Info.GeneralOrIndividual.General;
                    DataTable dT;
                    // The rows of each grid go into local tables. Any of them is null when its grid
                    // shows no rows.
                    var rowwsSAT = GetFilteredData<DataRowView>((ColumnView)this.gridControlSAT.MainView);
                    // dT holds the SAT rows as they are currently filtered and sorted in the grid,
                    // or null when the grid shows none.
                    dT = ConvertListToDataTable(rowwsSAT.ToList());
                    var rowwsDOF = GetFilteredData<DataRowView>((ColumnView)this.gridControlDOF.MainView);
                    DataTable DtDOFEnvio = ConvertListToDataTable(rowwsDOF.ToList());
                    var rowwsNOT = GetFilteredData<DataRowView>((ColumnView)this.gridControlNotificaciones.MainView);
                    DataTable DtNotEnvio = ConvertListToDataTable(rowwsNOT.ToList());
                    var rowwsResumen = GetFilteredData<DataRowView>((ColumnView)this.gridControlResumen.MainView);
                    DataTable DtResumenEnvio = ConvertListToDataTable(rowwsResumen.ToList());
                    // No stored history entry for this article means nothing was verified, so
                    // sending stops here.
                    int BitacoraId = GetLastBitacora(EnumEnvio);
                    if (BitacoraId == 0)
                    {
                        MessageBox.Show("No hay información para enviar");
                        bEnableEvents = true;
                        return;
                    }
                    // A log id reported by a run in this session replaces the stored one. For
                    // example, a stored 40 and a reported 42 send log 42.
                    if (IdBitacora > 0)
                    {
                        BitacoraId = IdBitacora;
                    }
                    // Answering No only re-enables events; nothing is sent.
                    if (MessageBox.Show("¿Desea enviar el correo electrónico al administrador?", "Envío de Correo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The recipient text is read before the dialog is disposed.
                        EmailRecipientsForm frmEmail = new EmailRecipientsForm();
                        frmEmail.ShowDialog();
                        string correopara = frmEmail.textEditEmailPara.Text;
                        string correocc = frmEmail.textEditEmailCC.Text;
                        frmEmail.Dispose();

                        if (frmEmail.Cancelacion)
                        {
                            MessageBox.Show("Envio cancelado", "Envío de Correo", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            bEnableEvents = true;
                            return;
                        }
                        // An empty To address stops the send; the CC may be empty.
                        if (String.IsNullOrEmpty(correopara))
                        {
                            MessageBox.Show("No se ha capturado un correo para el envio", "Envío de Correo", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            bEnableEvents = true;
                            return;
                        }
                        // AutoSend is switched off for this manual send and restored afterwards.
                        // After a send the events flag stays false here; the HIDELOADING step of
                        // the callback is the code in this form that turns it back on.
                        bool AS = VerificationBAL.AutoSend;
                        VerificationBAL.AutoSend = false;
                        VerificationBAL.SendResult(BitacoraId, CurrentArticle, dT, correopara, correocc, DtDOFEnvio, DtNotEnvio, DtResumenEnvio);
                        VerificationBAL.AutoSend = AS;
                    }
                    else
                    {
                        bEnableEvents = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Produces the verification acknowledgement for the checked rows of the SAT, DOF or
        /// notifications tab. It passes that tab's table, its selector and its download-date text.
        /// On the summary tab it only disables the button.
        /// </summary>
        private void barButtonItemAcuse_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    // The SAT tab uses the text of LabelFechaDescargaSAT, which holds the SAT date
                    // value, just as the other tabs pass their date value labels.
                    if (TempGridCheckMarkSelectionSATGeneral.SelectedCount > 0) { VerificationBAL.AcuseVerificacion(DtGeneral, CurrentArticle, TempGridCheckMarkSelectionSATGeneral, LabelFechaDescargaSAT.Text); }
                    else { MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFGeneral.SelectedCount > 0) { VerificationBAL.AcuseVerificacion(DtDOF, CurrentArticle, TempGridCheckMarkSelectionDOFGeneral, labelControlDateDescargaDOF.Text); }
                    else { MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTGeneral.SelectedCount > 0) { VerificationBAL.AcuseVerificacion(DtNot, CurrentArticle, TempGridCheckMarkSelectionNOTGeneral, labelControlDateDescargaNOT.Text); }
                    else { MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    barButtonItemAcuse.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //Barbutton de Estatus de investigación
        private void ButtonTEMP_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Handles the individual status submenu. It maps the clicked caption to a status, asks
            // for confirmation naming how many RFCs are checked, and sends the change to
            // VerificationBAL with the tab's table.
            CLS_EstatusInvestigacionBAL Investigacion = new CLS_EstatusInvestigacionBAL();
            try
            {
                string Msj = String.Empty;
                string Estatus = String.Empty;
                // A caption with no matching row leaves Estatus empty, and "Remover Estatus" maps
                // to empty on purpose. Both are then treated as removing the status.
                foreach (DataRow rowEstatus in this._dtEstatus.Rows)
                {
                    if (e.Item.Caption == rowEstatus["Estatus"].ToString())
                    {
                        Estatus = rowEstatus["Estatus"].ToString().Equals("Remover Estatus") ? String.Empty : rowEstatus["Estatus"].ToString();
                        break;
                    }
                }
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionSATGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            // For one checked row the text reads "¿Desea Remover estatus a El RFC
                            // seleccionado? "; for 3 rows it reads "¿Desea Remover estatus a Los
                            // [3] RFCs seleccionados?".
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionSATGeneral.SelectedCount + "] RFCs seleccionados?");

                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionSATGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The SAT tab sends the form's own article. The DOF and notification
                            // tabs below send the fixed articles DOF and Notificaciones, and only
                            // when CurrentArticle is Articulo69B; for other articles the
                            // confirmation is shown but nothing is changed.
                            VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionSATGeneral, Estatus, CurrentArticle, CLS_Enums_Info.GeneralOrIndividual.General, DtGeneral);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionDOFGeneral, Estatus, CLS_Enums_Info.ArticleType.DOF, CLS_Enums_Info.GeneralOrIndividual.General, DtDOF);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionNOTGeneral, Estatus, CLS_Enums_Info.ArticleType.Notificaciones, CLS_Enums_Info.GeneralOrIndividual.General, DtNot);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the other invoice button, against a different satellite and subset, with
        /// the same one-row rule and the same parameters.
        /// </summary>
        private void barButtonItemComprobantesGuardata_ItemClick(object sender, ItemClickEventArgs e)
        {
            CLS_SatelliteBAL satelliteBAL = new CLS_SatelliteBAL();

            //Revisar si está instalado guardata
            if (satelliteBAL.GetSatellite("Guardata") != null)
            {
                CLS_SubSet BalSubSet = new CLS_SubSet();
                CLS_SubsetInfo infSubSet = BalSubSet.GetSubSetConfiguration("SubSetFactByPagosGuardata_LN");
                if (infSubSet == null)
                {
                    MessageBox.Show("No se encuentra el subconjunto, favor de ejecutar el CHK BlackLists.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                CLS_ButtonInfo objSubSetButton = new CLS_ButtonInfo();
                objSubSetButton.MinetraOptionType = CLS_OptionTypeInfo.eMinetraElement.SubSet;
                objSubSetButton.MinetraParameters = "FILTER_PARM01=&RFC;FILTER_PARM02=&ORIGEN";
                objSubSetButton.Description = "Visualizar facturas de RFC en Guardata";
                objSubSetButton.Enabled = true;
                objSubSetButton.Id = 10000;
                objSubSetButton.IdConfiguracion = 1;
                objSubSetButton.OptionTypeId = infSubSet.Id.ToString();
                objSubSetButton.Order = Convert.ToInt16(1);
                objSubSetButton.ProcessType = LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks.CLS_ButtonInfo.eType.ReportEngine;
                objSubSetButton.ProgramName = "Subset_F_Guardata";
                objSubSetButton.ProgramSectionName = "";
                objSubSetButton.Prompt = "FacturaxRFC_Guardata";

                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionSATGeneral != null && TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFGeneral != null && TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTGeneral != null && TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    if (TempGridCheckMarkSelectionGeneral != null && TempGridCheckMarkSelectionGeneral.SelectedCount == 1)
                    {
                        System.Collections.Hashtable hs = new System.Collections.Hashtable();
                        hs.Add("FILTER_PARM01", ((DataRowView)(TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))).Row["RFC"].ToString());
                        hs.Add("FILTER_PARM02", ((DataRowView)(TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))).Row["Origen"].ToString());
                        CLS_Process proceso = new CLS_Process();
                        proceso.ExecuteProcess(objSubSetButton, hs);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }


            }
            else
            {
                MessageBox.Show("No se encuentra instalado Guardata", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TempGridCheckMarkSelectionSATGeneral.ClearSelection();
                TempGridCheckMarkSelectionDOFGeneral.ClearSelection();
                TempGridCheckMarkSelectionNOTGeneral.ClearSelection();
                TempGridCheckMarkSelectionGeneral.ClearSelection();
            }
        }

        /// <summary>
        /// Opens the scanner for one checked RFC. Origin text PROVEEDORES or CLIENTES, compared in
        /// upper case, becomes Proveedor or Cliente, and anything else stays Ambos. The DOF and
        /// notification tabs also set the article to DOF or Notificaciones.
        /// </summary>
        private void DigitalizacionbarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string RFC = string.Empty;
            string OriginS = string.Empty;
            CLS_Enums_Info.OriginType Origen = CLS_Enums_Info.OriginType.Ambos;
            CLS_Enums_Info.ArticleType Articulo = CurrentArticle;
            try
            {
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageSAT)
                {
                    // With nothing checked, this warning is followed by the one-at-a-time warning
                    // from the else branch below, and the method returns without opening the
                    // scanner.
                    if (this.TempGridCheckMarkSelectionSATGeneral != null && this.TempGridCheckMarkSelectionSATGeneral.SelectedCount == 0)
                    {
                        MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionSATGeneral != null && TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1)
                    {
                        RFC = ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["RFC"].ToString();
                        OriginS = ((DataRowView)(TempGridCheckMarkSelectionSATGeneral.GetSelectedRow(0))).Row["Origen"].ToString();
                        // An RFC whose origin is empty cannot be scanned; the method returns after
                        // the warning.
                        if (!string.IsNullOrEmpty(OriginS))
                        {
                            if (OriginS.ToUpper() == "PROVEEDORES") { Origen = CLS_Enums_Info.OriginType.Proveedor; }
                            if (OriginS.ToUpper() == "CLIENTES") { Origen = CLS_Enums_Info.OriginType.Cliente; }
                        }
                        else
                        {
                            MessageBox.Show("El RFC seleccionado no tiene origen", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez para adjuntar documentos", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                {
                    if (this.TempGridCheckMarkSelectionDOFGeneral != null && this.TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 0)
                    {
                        MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionDOFGeneral != null && TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1)
                    {
                        RFC = ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["RFC"].ToString();
                        OriginS = ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["Origen"].ToString();
                        if (!string.IsNullOrEmpty(OriginS))
                        {
                            Articulo = CLS_Enums_Info.ArticleType.DOF;
                            if (OriginS.ToUpper() == "PROVEEDORES") { Origen = CLS_Enums_Info.OriginType.Proveedor; }
                            if (OriginS.ToUpper() == "CLIENTES") { Origen = CLS_Enums_Info.OriginType.Cliente; }
                        }
                        else
                        {
                            MessageBox.Show("El RFC seleccionado no tiene origen", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez para adjuntar documentos", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (this.TempGridCheckMarkSelectionNOTGeneral != null && this.TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 0)
                    {
                        MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionNOTGeneral != null && TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1)
                    {
                        RFC = ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["RFC"].ToString();
                        OriginS = ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["Origen"].ToString();
                        if (!string.IsNullOrEmpty(OriginS))
                        {
                            Articulo = CLS_Enums_Info.ArticleType.Notificaciones;
                            if (OriginS.ToUpper() == "PROVEEDORES") { Origen = CLS_Enums_Info.OriginType.Proveedor; }
                            if (OriginS.ToUpper() == "CLIENTES") { Origen = CLS_Enums_Info.OriginType.Cliente; }
                        }
                        else
                        {
                            MessageBox.Show("El RFC seleccionado no tiene origen", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez para adjuntar documentos", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Reached from the SAT, DOF or notifications tab. The tab-change handler disables
                // this button on the summary tab, where no branch above would run.
                ScannerForm frm = new ScannerForm();
                frm.RFC = RFC;
                frm.Origen = Origen;
                frm.Articulo = Articulo;
                frm.ShowDialog();
                frm.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show("DigitalizacionbarLargeButtonItem_ItemClick: " + ex.Message);
            }

            return;
        }

        #endregion

        /// <summary>
        /// Opens the office history for the DOF tab or the notification history for the
        /// notifications tab. The find box is set to the selected row's OFICIO value in double
        /// quotes, so the history grid searches for that value as a whole phrase.
        /// </summary>
        private void barButtonItemHistorialO_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (xtraTabControl.SelectedTabPage == xtraTabPageDOF || xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                    {
                        // Exactly one checked row is required; otherwise the one-at-a-time message
                        // is shown.
                        if (TempGridCheckMarkSelectionDOFGeneral != null && TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1)
                        {

                            OfficeHistoryForm frm = new OfficeHistoryForm();
                            frm.gridViewOficial.FindFilterText = "\"" + ((DataRowView)(TempGridCheckMarkSelectionDOFGeneral.GetSelectedRow(0))).Row["OFICIO"].ToString() + "\"";
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                    {
                        if (TempGridCheckMarkSelectionNOTGeneral != null && TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1)
                        {
                            NotificationHistoryForm frm = new NotificationHistoryForm();
                            frm.gridViewOficial.FindFilterText = "\"" + ((DataRowView)(TempGridCheckMarkSelectionNOTGeneral.GetSelectedRow(0))).Row["OFICIO"].ToString() + "\"";
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // On the summary or SAT tab only the message is shown.
                    MessageBox.Show("Esta opcion es solo para el DOF o Notificaciones", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("barButtonItemHistorialO_ItemClick: " + ex.Message, "Eror", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Switches the ribbon between summary and detail tabs. The summary tab allows only the
        /// general status submenu. Detail tabs allow scanning and individual status, and allow
        /// acknowledgement only after a run has set Acuse.
        /// </summary>
        private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    DigitalizacionbarLargeButtonItem.Enabled = false;
                    barButtonItemAcuse.Enabled = false;
                    EstInvestbarSubItem.Enabled = false;
                    barButtonItemEstatusG.Enabled = true;
                }
                else
                {
                    DigitalizacionbarLargeButtonItem.Enabled = true;
                    if (Acuse)
                    {
                        barButtonItemAcuse.Enabled = true;
                    }
                    EstInvestbarSubItem.Enabled = true;
                    barButtonItemEstatusG.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xtraTabControl_SelectedPageChanged: " + ex.Message, "Eror", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        //Barbutton de Estatus de investigación general
        private void ButtonEstatusG_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Handles the general status submenu. The status is mapped and confirmed as in the
            // individual handler, then CambiarEstatusInvestigacionGeneral is called with the tab's
            // selector. The SAT tab always calls it; the DOF, notifications and summary tabs call
            // it only for Articulo69B.
            CLS_EstatusInvestigacionBAL Investigacion = new CLS_EstatusInvestigacionBAL();
            try
            {
                string Msj = String.Empty;
                string Estatus = String.Empty;
                foreach (DataRow rowEstatus in this._dtEstatus.Rows)
                {
                    if (e.Item.Caption == rowEstatus["Estatus"].ToString())
                    {
                        Estatus = rowEstatus["Estatus"].ToString().Equals("Remover Estatus") ? String.Empty : rowEstatus["Estatus"].ToString();
                        break;
                    }
                }
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionSATGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionSATGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionSATGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionSATGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The current selector is kept in the matching _TMP field before the
                            // call.
                            TempGridCheckMarkSelectionSATGeneral_TMP = TempGridCheckMarkSelectionSATGeneral;
                            VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionSATGeneral, Estatus);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionDOFGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TempGridCheckMarkSelectionDOFGeneral_TMP = TempGridCheckMarkSelectionDOFGeneral;
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionDOFGeneral, Estatus);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionNOTGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TempGridCheckMarkSelectionNOTGeneral_TMP = TempGridCheckMarkSelectionNOTGeneral;
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionNOTGeneral, Estatus);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    if (TempGridCheckMarkSelectionGeneral.SelectedCount > 0)
                    {
                        if (String.IsNullOrWhiteSpace(Estatus))
                        {
                            Msj = "¿Desea Remover estatus a" +
                                (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? " El " : " Los ") +
                                (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionGeneral.SelectedCount + "] RFCs seleccionados?");
                        }
                        else
                        {
                            Msj = "¿Desea Cambiar al Estatus [" + Estatus + "]" +
                        (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? " El " : " Los ") +
                        (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionGeneral.SelectedCount + "] RFCs seleccionados?");
                        }

                        if (MessageBox.Show(Msj, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The summary selector is the one UpdateEstatusGeneral69B reads when
                            // an UPDATEESTATUS step arrives.
                            TempGridCheckMarkSelectionGeneral_TMP = TempGridCheckMarkSelectionGeneral;
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionGeneral, Estatus);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void RibbonControl_Click(object sender, EventArgs e)
        {
        }
    }
}
