/*
 * Lets a user verify RFCs against black lists and see the results in four grids: Resumen, SAT
 * (individual), DOF and Notificaciones. StartVerify copies the form's option properties and the
 * text of the RFC box into the VerificationBAL business object and starts it. The helper methods
 * build or restyle grid columns. UpdateEstatusGeneral69B takes the rows checked in the summary
 * grid and writes one investigation status, plus the current login, into every table row with the
 * same RFC. The four DataTable fields are the state these methods share.
 */
using System;
using System.Linq;
using System.Data;
using DevExpress.XtraBars.Ribbon;
using LORVAVEX.PROCNASA.Forms.Generic;
using LORVAVEX.MINETRA.WinForms;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using DevExpress.XtraBars;
using LORVAVEX.PROCNASA.GLOBAL;
using System.Diagnostics;
using System.Linq.Expressions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlTypes;

namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Copied into VerificationBAL.ArtType when a verification starts.
        /// </summary>
        public CLS_Enums_Info.ArticleType CurrentArticle { get; set; }
        public bool SendMail { get; set; }
        public CLS_Enums_Info.OriginType Origin { get; set; }
        /// <summary>
        /// Copied into VerificationBAL.VerifyType by StartVerify.
        /// </summary>
        public CLS_Enums_Info.VerificationType TipoVerificacion { get; set; }
        /// <summary>
        /// StartVerify overwrites this with Individual before handing it to VerificationBAL, so a
        /// value set from outside does not reach the run.
        /// </summary>
        public CLS_Enums_Info.GeneralOrIndividual VerifyStyle { get; set; }

        private LORVAVEX.PROCNASA.Controls.CTRL_LoadingSplash splash;
        /// <summary>
        /// Passed on as VerificationBAL.AutoSend.
        /// </summary>
        public bool AutoMail { get; set; }
        /// <summary>
        /// Passed on as VerificationBAL.SaveInvoice.
        /// </summary>
        public CLS_Enums_Info.SaveInvoiceTotals TotalSaves { get; set; }
        public CLS_Enums_Info.InvoicesModule InvoiceMod { get; set; }
        /// <summary>
        /// StartVerify does not read this property; it always sets VerificationBAL.OriginVer to
        /// Interface.
        /// </summary>
        public CLS_Enums_Info.OriginVerification OriginVer { get; set; }
        /// <summary>
        /// Business object that carries the verification settings and runs the check. StartVerify
        /// calls methods on it, so it must be assigned before a verification starts.
        /// </summary>
        CLS_VerificationLNBL VerificationBAL;
        private BarButtonItem ButtonTEMP = new BarButtonItem();
        /// <summary>
        /// Rows of the individual (SAT) results. It is cleared at the start of each verification,
        /// and UpdateEstatusGeneral69B edits its rows by RFC.
        /// </summary>
        private DataTable DTIndividual = new DataTable();
        private DataTable _dtEstatus = new DataTable();
        
        /// <summary>
        /// The DOF, notification and summary result tables. UpdateEstatusGeneral69B updates their
        /// rows by RFC when they have the general status columns.
        /// </summary>
        private DataTable DtDOF = new DataTable();
        private DataTable DtNot = new DataTable();
        private DataTable DtResumen = new DataTable();
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionIndividual;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionDOFIndividual;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionNOTIndividual;
        /// <summary>
        /// Check-box selector on the summary grid. UpdateEstatusGeneral69B reads its checked rows
        /// to find which RFCs get the new status.
        /// </summary>
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionGeneral;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionSATIndividual_TMP;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionDOFIndividual_TMP;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionNOTIndividual_TMP;
        LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector TempGridCheckMarkSelectionGeneral_TMP;

        /// <summary>
        /// Set to true when StartVerify begins a run.
        /// </summary>
        private bool verificar;
        private int IdBitacora;
        private bool Acuse;
        bool Inicio;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        /// <summary>
        /// Disabled by StartVerify as soon as a run begins.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemVerificar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageVerificacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOpciones;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportar;
        private DevExpress.XtraBars.BarButtonItem VisualizarbarLargeButton;
        private DevExpress.XtraBars.BarButtonItem bbEnviarMail;
        private DevExpress.XtraBars.BarButtonItem DigitalizacionbarLargeButtonItem;
        private DevExpress.XtraBars.BarButtonItem ExportPDFbarButtonItem;
        private DevExpress.XtraBars.BarSubItem EstInvestbarSubItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The selected page decides whether UpdateEstatusGeneral69B does anything; it acts only
        /// while the Resumen page is shown.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageResumen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelDescargaSAT;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditMarcar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        /// <summary>
        /// Its raw text is passed unchanged as VerificationBAL.RFCs, so any splitting or validation
        /// of the RFC list happens in the business object.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxRfcs;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLimpiar;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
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
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraGrid.GridControl gridControlDOF;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDOF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridControlNotificaciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNotificaciones;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl labelControlDateDescargaDOF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl LabelFechaDescargaDOF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.LabelControl labelControlDateDescargaNOT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.LabelControl LabelFechaDescargaNOT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHistorialO;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEstatus;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSAT;
        private DevExpress.XtraGrid.GridControl gridControlIndividual;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIndividual;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditAdjuntoIndividual;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMarcarIndividual;
        private DevExpress.XtraGrid.GridControl gridControlResumen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResumen;
        private DevExpress.XtraBars.BarSubItem barButtonItemEstatusG;


        public BlackListVerificationForm2()
        {
            // Builds the designer controls. The grids, tabs and buttons used by every other method
            // exist only after this call.
            InitializeComponent();
        }

        #region MetodosPrivados

        /// <summary>
        /// Builds a fixed process descriptor with hard-coded values: not automatic, run from a
        /// form, and without the server flag. These match the SetIsAuto(false), SetWithForm(true)
        /// and SetWithServer0(false) calls in StartVerify. A new object is returned on each call.
        /// </summary>
        private LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process.CLS_LorvavexProcess_Info GetProcess()
        {
            return new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process.CLS_LorvavexProcess_Info{ Id = 1, 
                PROCESSID = "9f4085dd-1ccf-4bfe-814b-fc3456cb38AB", 
                MODULE = "ListasNegras", 
                NAME = "VerificacionListasNegras", 
                DESCRIPTION = "Verifica los RFC en las listas negras de Lorvavex", 
                ISAUTO = false,
                SERVER0 = false, 
                FORM = true, 
                SERVER0IP = "localhost", 
                SERVER0PORT = 3578};
        }

        /// <summary>
        /// Arranca el proceso de verificaciones de RFCs.
        /// </summary>
        private void StartVerify()
        {
            try
            {
                // bEnableEvents works as a re-entry guard. It is cleared before the run, so a
                // second call does nothing until other code sets it back to true.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // Style and origin are forced here, whatever SelectOrigenRfCs or a caller
                    // chose, so each run from this method is an individual check of invoice RFCs.
                    VerifyStyle = CLS_Enums_Info.GeneralOrIndividual.Individual;
                    Origin = CLS_Enums_Info.OriginType.Factura;
                    verificar = true;
                    barButtonItemVerificar.Enabled = false;


                    // Se limpian los datos de la tabla.
                    DTIndividual.Clear();


                    // Every setting is pushed into VerificationBAL before Start, because Start is
                    // the only call that begins the work. A setting assigned after Start would not
                    // apply to this run.
                    VerificationBAL.SetIsAuto(false);
                    VerificationBAL.SetWithForm(true);
                    VerificationBAL.SetWithServer0(false);
                    VerificationBAL.VerifyType = TipoVerificacion;
                    VerificationBAL.ArtType = CurrentArticle;
                    VerificationBAL.OriginType = Origin;
                    VerificationBAL.StyleType = VerifyStyle;
                    VerificationBAL.RFCs = textBoxRfcs.Text;
                    VerificationBAL.AutoSend = AutoMail;
                    VerificationBAL.InvoiceMod = InvoiceMod;
                    VerificationBAL.SaveInvoice = TotalSaves;
                    VerificationBAL.OriginVer = CLS_Enums_Info.OriginVerification.Interface;
                    VerificationBAL.Start();
                }
            }
            catch (Exception)
            {
                // Exceptions are re-thrown with their original stack, so callers see exactly what
                // VerificationBAL or the controls raised.
                throw;
            }
        }

        /// <summary>
        /// Muestra el dialogo para seleccionar el origen de la verificación
        /// </summary>
        private bool SelectOrigenRfCs()
        {
            // The dialog lists the OriginType names, and the chosen position is turned back into
            // the enum.
            xFrmSimpleComboSelector frm = new xFrmSimpleComboSelector();
            frm.Text = "Verificar";
            frm.InstructionsLabelControl.Text = "Seleccione el tipo RFCs a verificar.";
            frm.LabelControl.Text = "Origen:";
            frm.StartPosition = FormStartPosition.CenterScreen;

            // Enum.GetNames returns the names ordered by their underlying values. Casting
            // SelectedIndex back therefore gives the right member only when the values run 0, 1,
            // 2… with no gaps. For example, picking the third entry gives (OriginType)2.
            foreach (string s in Enum.GetNames(typeof(CLS_Enums_Info.OriginType)))
            {
                frm.ComboBoxEdit.Properties.Items.Add(s);
            }
            // Preselecting the first entry means that pressing OK without touching the combo still
            // picks a valid origin.
            frm.ComboBoxEdit.SelectedIndex = 0;

            // On Cancel, or with nothing selected, the method returns false and leaves Origin as
            // it was.
            if (frm.ShowDialog() == DialogResult.OK && frm.ComboBoxEdit.SelectedIndex >= 0)
            {
                Origin  = (CLS_Enums_Info.OriginType)frm.ComboBoxEdit.SelectedIndex;
                return true;
            }
            else
                return false;
        }

        private void CreateImageColumnIndividual()
        {
            // Does nothing when the view has no ADJUNTOS column. With the Style16 check style, the
            // two images replace the usual check box, so a true value shows the attachment icon
            // and a false value shows the disabled icon.
            foreach (GridColumn ColumnTMP in gridViewIndividual.Columns)
            {
                if (ColumnTMP.FieldName == "ADJUNTOS")
                {
                    // Each call adds another repository item; the caption is set to "Adjuntos".
                    RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlIndividual.RepositoryItems.Add("CheckEdit"));
                    riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.attachment_12x12;
                    riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Disable;
                    riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                    GridColumn col = gridViewIndividual.Columns["ADJUNTOS"];
                    col.ColumnEdit = riChkEditTMP;
                    col.Caption = "Adjuntos";
                }
            }
        }

        private void CreateImageColumnDOFIndividual()
        {
            // Same treatment as the individual grid, applied to the DOF grid. A repository item is
            // added on every call, and the caption "Adjuntos" replaces any caption set earlier.
            foreach (GridColumn ColumnTMP in gridViewDOF.Columns)
            {
                if (ColumnTMP.FieldName == "ADJUNTOS")
                {
                    RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlDOF.RepositoryItems.Add("CheckEdit"));
                    riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.attachment_12x12;
                    riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Disable;
                    riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                    GridColumn col = gridViewDOF.Columns["ADJUNTOS"];
                    col.ColumnEdit = riChkEditTMP;
                    col.Caption = "Adjuntos";
                }
            }
        }

        private void CreateImageColumnNOTIndividual()
        {
            // Same attachment-icon editor, applied to the ADJUNTOS column of the notifications
            // grid, if the column exists.
            foreach (GridColumn ColumnTMP in gridViewNotificaciones.Columns)
            {
                if (ColumnTMP.FieldName == "ADJUNTOS")
                {
                    RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlNotificaciones.RepositoryItems.Add("CheckEdit"));
                    riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.attachment_12x12;
                    riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Disable;
                    riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                    GridColumn col = gridViewNotificaciones.Columns["ADJUNTOS"];
                    col.ColumnEdit = riChkEditTMP;
                    col.Caption = "Adjuntos";
                }
            }
        }

        private void CreateImageColumnGeneral()
        {
            // Gives each of the SAT, DOF and NOTIFICACIONES summary columns its own image check
            // editor. A true value shows the check symbol and a false value shows the disabled
            // symbol. Exceptions are swallowed, so a failure here leaves the grid with its default
            // editors and no error.
            try
            {
                foreach (GridColumn ColumnTMP in gridViewResumen.Columns)
                {
                    if (ColumnTMP.FieldName == "SAT")
                    {
                        RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlResumen.RepositoryItems.Add("CheckEdit"));
                        riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.Symbol_Check;
                        riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Symbol_CheckDisable;
                        riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                        gridViewResumen.Columns["SAT"].ColumnEdit = riChkEditTMP;
                    }
                    if (ColumnTMP.FieldName == "DOF")
                    {
                        RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlResumen.RepositoryItems.Add("CheckEdit"));
                        riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.Symbol_Check;
                        riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Symbol_CheckDisable;
                        riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                        gridViewResumen.Columns["DOF"].ColumnEdit = riChkEditTMP;
                    }
                    if (ColumnTMP.FieldName == "NOTIFICACIONES")
                    {
                        RepositoryItemCheckEdit riChkEditTMP = (RepositoryItemCheckEdit)(gridControlResumen.RepositoryItems.Add("CheckEdit"));
                        riChkEditTMP.ImageOptions.ImageChecked = Properties.Resources.Symbol_Check;
                        riChkEditTMP.ImageOptions.ImageUnchecked = Properties.Resources.Symbol_CheckDisable;
                        riChkEditTMP.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
                        gridViewResumen.Columns["NOTIFICACIONES"].ColumnEdit = riChkEditTMP;
                    }
                }
            }
            catch
            { }
        }

        private void UpdateEstatusGeneral69B(string Estatus)
        {
            try
            {
                // Each pair of flags records whether one table has the general status and user
                // columns. Each table is then updated only in the columns it actually has, and a
                // missing column is skipped rather than failing.
                bool HasEstG = false;
                bool HasUsuG = false;
                bool HasEstG2 = false;
                bool HasUsuG2 = false;
                bool HasEstG3 = false;
                bool HasUsuG3 = false;
                bool HasEstG4 = false;
                bool HasUsuG4 = false;


                if (DTIndividual.Columns.Contains("EstatusInvestigacionGeneral".ToUpper()))
                {
                    HasEstG = true;
                }
                if (DTIndividual.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper()))
                {
                    HasUsuG = true;
                }
                if (DtDOF.Columns.Contains("EstatusInvestigacionGeneral".ToUpper()))
                {
                    HasEstG2 = true;
                }
                if (DtDOF.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper()))
                {
                    HasUsuG2 = true;
                }

                if (DtResumen.Columns.Contains("EstatusInvestigacionGeneral".ToUpper()))
                {
                    HasEstG3 = true;
                }
                if (DtResumen.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper()))
                {
                    HasUsuG3 = true;
                }

                if (DtNot.Columns.Contains("EstatusInvestigacionGeneral".ToUpper()))
                {
                    HasEstG4 = true;
                }
                if (DtNot.Columns.Contains("UsuarioCambioEstatusGeneral".ToUpper()))
                {
                    HasUsuG4 = true;
                }


                // Nothing changes unless the summary page is selected. The RFCs to update come
                // from the rows checked in that grid.
                if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    // Example: with rows for RFCs X and Y checked, the loop runs twice. If
                    // DTIndividual holds three rows for X, all three get the new status and
                    // gUsuario.Login, and the same happens in DtDOF, DtNot and DtResumen.
                    for (int i = 0; i < (TempGridCheckMarkSelectionGeneral.SelectedCount); i++)
                    {
                        // The RFC comes from the checked summary row and is then used as a filter
                        // on every table, so rows are matched by RFC value rather than by
                        // position.
                        string Rfc = (TempGridCheckMarkSelectionGeneral.GetSelectedRow(i) as DataRowView).Row["RFC"].ToString();
                        if (HasEstG)
                        {
                            DTIndividual.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus);
                        }
                        if (HasUsuG)
                        {
                            DTIndividual.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = gUsuario.Login);
                        }
                        if (HasEstG2)
                        {
                            DtDOF.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus);
                        }
                        if (HasUsuG2)
                        {
                            DtDOF.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = gUsuario.Login);
                        }
                        if (HasEstG4)
                        {
                            DtNot.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus);
                        }
                        if (HasUsuG4)
                        {
                            DtNot.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = gUsuario.Login);
                        }
                        if (HasEstG3)
                        {
                            DtResumen.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["ESTATUSINVESTIGACIONGENERAL"] = Estatus);
                        }
                        if (HasUsuG3)
                        {
                            DtResumen.Select($"[RFC] = '{Rfc}'").ToList().ForEach(r => r["USUARIOCAMBIOESTATUSGENERAL"] = gUsuario.Login);
                        }
                    }


                    // The DataTables are edited directly, so all four grids must be refreshed to
                    // show the new values.
                    gridControlResumen.RefreshDataSource();
                    gridControlDOF.RefreshDataSource();
                    gridControlIndividual.RefreshDataSource();
                    gridControlNotificaciones.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // The error is re-thrown as a new exception that keeps only the message, with the
                // method name in front.
                throw new Exception("UpdateEstatusGeneral: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds grid columns from a DataTable only when the view has at most one column. A view
        /// that already has two or more columns is left as it is, so repeated calls do not add
        /// duplicates. A null table adds nothing.
        /// </summary>
        public void CreateColumn(GridView gv, DataTable dt)
        {
            try
            {
                if (gv.Columns.Count > 1)
                {
                    return;
                }
                else
                {
                    if (dt != null)
                    {
                        // Runs before the loop, so any captions it sets on dt's columns are the
                        // ones copied into the grid.
                        SetTableCaption("Resumen", dt);
                        GridColumn col;

                        foreach (DataColumn dc in dt.Columns)
                        {
                            col = new GridColumn();
                            // Field names are upper-cased. For example, a column "Warning_Res"
                            // becomes field WARNING_RES, which is the name checked below and the
                            // one CreateRule looks up.
                            col.FieldName = dc.ColumnName.ToUpper();
                            col.Caption = dc.Caption;

                            // WARNING_RES is hidden but stays in the view, so its value can still
                            // drive the row colouring that CreateRule sets up.
                            if (col.FieldName != "WARNING_RES")
                            {
                                col.Visible = true;

                            }
                            else
                            {
                                col.Visible = false;
                            }

                            gv.Columns.Add(col);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CreateColumn: " + ex.Message);
            }

        }

        /// <summary>
        /// Replaces all format rules on the view with one rule named "Advertencia". It fills the
        /// whole row red when WARNING_RES equals "True". Call it after CreateColumn, because the
        /// rule can only be tied to WARNING_RES once that column exists in the view.
        /// </summary>
        private void CreateRule(GridView gv)
        {
            try
            {
                GridFormatRule GridColor = new GridFormatRule();
                // The rules are cleared first, so the count check that follows is always true and
                // repeated calls do not stack rules.
                gv.FormatRules.Clear();

                if (gv.FormatRules.Count == 0)
                {

                    FormatConditionRuleValue ruleValue = new FormatConditionRuleValue();

                    // If the view has no WARNING_RES column, the rule is still added but is not
                    // tied to any column.
                    if (gv.Columns.ColumnByFieldName("WARNING_RES") != null)
                    {
                        GridColor.Column = gv.Columns["WARNING_RES"];
                    }

                    ruleValue.PredefinedName = "Red Fill";
                    ruleValue.Condition = FormatCondition.Equal;
                    // bool.TrueString is "True", so the row is highlighted when the cell's value
                    // equals true.
                    ruleValue.Value1 = bool.TrueString;
                    GridColor.Rule = ruleValue;

                    // ApplyToRow colours the whole row, which is how the hidden warning column
                    // becomes visible to the user.
                    GridColor.ApplyToRow = true;
                    GridColor.Name = "Advertencia";

                    gv.FormatRules.Add(GridColor);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CreateRule: " + ex.Message);
            }
        }
        #endregion MetodosPrivados
    }
}
