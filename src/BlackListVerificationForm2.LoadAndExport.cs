/*
 * Supports a blacklist verification form. It puts readable Spanish captions on the columns of a
 * section's DataTable, copies the rows a grid view currently shows into a list or a new DataTable,
 * and handles form load and some ribbon and button clicks. On load it hides the DOF and
 * notification parts of the screen for articles other than 69B. It opens the configuration dialog
 * when settings or download folders are missing, builds status submenus from the investigation
 * status table, and attaches checkbox row selectors to four grids. It then creates the
 * verification business object and loads its defaults, which later clicks such as export use.
 */
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using static LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.PROCNASA.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Picks a caption set by section name: "Resumen", "SAT" or "DOF". Any other name,
        /// including a differently cased one, matches no case and leaves every caption unchanged.
        /// Columns a table lacks are skipped by SetColumnCaption, so one caption set can serve
        /// tables with different column layouts.
        /// </summary>
        private void SetTableCaption(string sectionName, DataTable dt)
        {
            switch (sectionName)
            {
                case "Resumen":
                    SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    SetColumnCaption(dt, "RFC", "RFC");
                    // When a column is captioned twice, the later call decides the caption that
                    // remains. Here both calls give RAZONSOCIAL the same text.
                    SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    SetColumnCaption(dt, "ORIGEN", "Origen");
                    SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general ");
                    SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio el estatus general ");
                    SetColumnCaption(dt, "SAT", "SAT");
                    SetColumnCaption(dt, "TIPOSAT", "Tipo SAT");
                    SetColumnCaption(dt, "FECHA_SAT", "Fecha SAT");
                    SetColumnCaption(dt, "DOF", "DOF");
                    SetColumnCaption(dt, "TIPODOF", "Tipo DOF");
                    SetColumnCaption(dt, "FECHA_DOF", "Fecha DOF");
                    SetColumnCaption(dt, "DIAS_RESTANTES", "Días restantes");
                    SetColumnCaption(dt, "NOTIFICACIONES", "Notificaciones");
                    SetColumnCaption(dt, "TIPONOTIFICACION", "Tipo notificación");
                    SetColumnCaption(dt, "FECHA_NOTIFICACION", "Fecha notificación");
                    SetColumnCaption(dt, "ADVERTENCIA", "Advertencia");
                    SetColumnCaption(dt, "WARNING_RES", "Warnings res");
                    SetColumnCaption(dt, "PERSONA", "Persona");
                    SetColumnCaption(dt, "FECHAINICIAL", "Fecha inicial");
                    SetColumnCaption(dt, "FECHAPUBLICACION", "Fecha de publicación");
                    SetColumnCaption(dt, "FECHAINICIALCORREGIDA", "Fecha inicial corregida");
                    break;

                case "SAT":
                    SetColumnCaption(dt, "ID", "ID");
                    SetColumnCaption(dt, "RFC", "RFC");
                    SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    SetColumnCaption(dt, "TIPO", "Tipo");
                    SetColumnCaption(dt, "ESTATUSINVESTIGACION", "Estatus de investigación");
                    SetColumnCaption(dt, "USUARIOCAMBIODEESTATUS", "Usuario que cambio el estatus");
                    SetColumnCaption(dt, "PERSONA", "Persona");
                    SetColumnCaption(dt, "FECHAINICIAL", "Fecha inicial");
                    SetColumnCaption(dt, "FECHAPUBLICACION", "Fecha de publicación");
                    SetColumnCaption(dt, "ORIGEN", "Origen");
                    SetColumnCaption(dt, "FECHAINICIALCORREGIDA", "Fecha inicial corregida");
                    SetColumnCaption(dt, "ADJUNTOS", "Adjuntos");
                    SetColumnCaption(dt, "INFOSATPRESUNTO", "Info SAT presunto");
                    SetColumnCaption(dt, "FECHASATPRESUNTO", "Fecha SAT presunto");
                    SetColumnCaption(dt, "INFODOFPRESUNTO", "Info DOF presunto");
                    SetColumnCaption(dt, "FECHADOFPRESUNTO", "Fecha DOF presunto");
                    SetColumnCaption(dt, "INFODESVIRTUARON", "Info desvirtuaron");
                    SetColumnCaption(dt, "FECHASATDESVIRTUARON", "Fecha SAT desvirtuaron");
                    SetColumnCaption(dt, "INFODESVIRTUARONDOF", "Info desvirtuaron DOF");
                    SetColumnCaption(dt, "FECHADOFDESVIRTUARON", "Fecha DOF desvirtuaron");
                    SetColumnCaption(dt, "INFODEFINITIVO", "Info DOF defenitivo");
                    SetColumnCaption(dt, "FECHASATDEFINITIVO", "Fecha defenitivo");
                    SetColumnCaption(dt, "INFODEFINITIVODOF", "Info definitivo DOF");
                    // FECHASATDEFINITIVO was given "Fecha defenitivo" a few lines above. Because
                    // this call comes later, "Fecha SAT definitivo" is the caption that shows.
                    SetColumnCaption(dt, "FECHASATDEFINITIVO", "Fecha SAT definitivo");
                    SetColumnCaption(dt, "INFODEFINITIVODOF", "Info definitivo DOF");
                    SetColumnCaption(dt, "FECHADOFDEFINITIVO", "Fecha DOF definitivo");
                    SetColumnCaption(dt, "INFOSENTENCIAFAVORABLE", "Info sentencia favorable");
                    SetColumnCaption(dt, "FECHASATSENTENCIAFAVORABLE", "Fecha SAT sentencia favorable");
                    SetColumnCaption(dt, "INFOSENTENCIAFAVORABLEDOF", "Info sentencia favorable DOF ");
                    SetColumnCaption(dt, "FECHADOFSENTENCIAFAVORABLE", "Fecha DOF sentencia favorable");
                    SetColumnCaption(dt, "USUARIOCAMBIOESTATUS", "Usuario que cambio el estatus");
                    SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general");
                    SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio esatus general");
                    SetColumnCaption(dt, "SUBTIPO", "SubTipo");
                    SetColumnCaption(dt, "FECHACANCELACIONCSD", "Fecha de cancelación CSD");
                    SetColumnCaption(dt, "ADMINISTRACIONCANCELACION", "Administración de cancelación");
                    SetColumnCaption(dt, "EJERCICIO", "Ejercicio");
                    SetColumnCaption(dt, "PERIODO", "Periodo");
                    break;

                case "DOF":
                    SetColumnCaption(dt, "RFC", "RFC ");
                    SetColumnCaption(dt, "RAZONSOCIAL", "Razón social");
                    SetColumnCaption(dt, "OFICIO", "Oficio ");
                    SetColumnCaption(dt, "FECHADEPUBLICACION", "Fecha de publicación");
                    SetColumnCaption(dt, "DIASRESTANTES", "Días restantes");
                    SetColumnCaption(dt, "FECHANOTIFICACION", "Fecha notificación");
                    SetColumnCaption(dt, "FECHACAPTURANASA", "Fecha captura LORVAVEX");
                    SetColumnCaption(dt, "ESTATUSINVESTIGACION", "Estatus investigación");
                    SetColumnCaption(dt, "USUARIOCAMBIODEESTATUS", "Usuario que cambio el estatus");
                    SetColumnCaption(dt, "ESTATUSINVESTIGACIONGENERAL", "Estatus de investigación general");
                    SetColumnCaption(dt, "USUARIOCAMBIOESTATUSGENERAL", "Usuario que cambio el estatus general");
                    SetColumnCaption(dt, "ADJUNTOS", "Adjuntos");
                    SetColumnCaption(dt, "NUM_OFICIO", "Número oficio");
                    SetColumnCaption(dt, "FHANOTIFICACIONOFICIOPRESUNCION", "Fecha de notificaciones oficio presunción");
                    SetColumnCaption(dt, "FHAALTADOC", "Fecha de alta DOC");
                    SetColumnCaption(dt, "USUARIOCAMBIOESTATUS", "Usuario que cambio el estatus");
                    SetColumnCaption(dt, "INFOSATPRESUNTO", "Info SAT presunto");
                    SetColumnCaption(dt, "FECHASATPRESUNTO", "Fecha SAT presunto");
                    break;
            }
        }

        /// <summary>
        /// Changes only the Caption, not the ColumnName, so code that reads columns by name keeps
        /// working. A null table throws NullReferenceException at the Contains call.
        /// </summary>
        private void SetColumnCaption(DataTable dt, string columnname, string caption)
        {
            // The Contains check lets a missing column be skipped quietly instead of failing on
            // the indexer.
            if (dt.Columns.Contains(columnname))
                dt.Columns[columnname].Caption = caption;
        }

        /// <summary>
        /// Collects the rows the view currently shows, in their displayed order. DevExpress numbers
        /// data rows 0 to DataRowCount - 1 after filtering and sorting. Group rows have negative
        /// handles, so the loop never reaches them. Each row object is cast to T, and a mismatch
        /// throws InvalidCastException. For a grid bound to a DataTable or DataView, the row
        /// objects are DataRowView, which is the input ConvertListToDataTable takes.
        /// </summary>
        public static List<T> GetFilteredData<T>(DevExpress.XtraGrid.Views.Base.ColumnView view)
        {
            var bindingList = new List<T>();

            for (int rowHandle = 0; rowHandle < view.DataRowCount; rowHandle++)
                bindingList.Add((T)view.GetRow(rowHandle));

            return bindingList;
        }

        /// <summary>
        /// Builds a new table holding copies of the given rows. The column set comes from the first
        /// row's source table, and only each column's name and data type are copied. Captions set
        /// by SetTableCaption, keys and expressions are not carried over.
        /// </summary>
        public static DataTable ConvertListToDataTable(List<DataRowView> rowViews)
        {
            DataTable table = new DataTable();
            // An empty list gives null, not an empty table, so callers must check for null. A null
            // list throws on Count.
            if (rowViews.Count == 0)
                return null;

            foreach (DataColumn col in rowViews[0].DataView.Table.Columns)
                table.Columns.Add(col.ColumnName, col.DataType);

            // Each row view becomes one new row, so 3 row views give a 3-row table. Values are
            // copied by column name. A row view from a table that lacks one of the first table's
            // columns would throw here.
            foreach (DataRowView rowView in rowViews)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn col in table.Columns)
                    row[col.ColumnName] = rowView[col.ColumnName];
                table.Rows.Add(row);
            }
            return table;
        }

        private void xLNP020112_Load(object sender, EventArgs e)
        {
            // Tab pages 2 and 3 (DOF, Notificaciones) and their related controls are hidden for any article but Article69B.
            // This depends on the tab order set in the designer.
            if (CurrentArticle != ArticleType.Article69B)
            {
                xtraTabControl.TabPages[2].PageVisible = false;
                xtraTabControl.TabPages[3].PageVisible = false;
                LabelFechaDescargaNOT.Visible = false;
                barButtonItemHistorialO.Enabled = false;
                layoutControlItem14.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                barButtonItemEstatusG.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // The configuration dialog opens modally when no settings record comes back, or when
            // the CSV or XML download folder is empty. Its result is not checked and the settings
            // are not read again, so loading goes on whatever the user does.
            CLS_ConfiguracionLNBAL configuracionLnBll = new CLS_ConfiguracionLNBAL();
            CLS_ConfiguracionLNInfo configuracionLnInfo = new CLS_ConfiguracionLNInfo();
            configuracionLnInfo = configuracionLnBll.GetGeneralConfigInfo();
            GeneralConfigForm frmConfiguracion = new GeneralConfigForm();

            if (configuracionLnInfo == null)
                frmConfiguracion.ShowDialog();
            else if ((string.IsNullOrEmpty(configuracionLnInfo.DirDescargaCSV) || string.IsNullOrEmpty(configuracionLnInfo.DirDescargaXML)))
                frmConfiguracion.ShowDialog();

            CLS_EstatusInvestigacionBAL eiblbal = new CLS_EstatusInvestigacionBAL();
            _dtEstatus = eiblbal.ListaEstatusInvestigacion();

            // Each status row adds two submenu buttons with the same text and the same Id taken
            // from NUM_DOC. One goes to the investigation status menu, the other to the general
            // status menu, each with its own click handler. A DBNull NUM_DOC makes Convert.ToInt32
            // throw.
            foreach (DataRow d in _dtEstatus.Rows)
            {
                //estatus investigacion
                ButtonTEMP = new DevExpress.XtraBars.BarButtonItem(RibbonControl.Manager, d["Estatus"].ToString());
                ButtonTEMP.Id = Convert.ToInt32(d["NUM_DOC"]);
                ButtonTEMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ButtonTEMP_ItemClick);
                EstInvestbarSubItem.AddItem(ButtonTEMP);

                //estatus investigacion general
                ButtonTEMP = new DevExpress.XtraBars.BarButtonItem(RibbonControl.Manager, d["Estatus"].ToString());
                ButtonTEMP.Id = Convert.ToInt32(d["NUM_DOC"]);
                ButtonTEMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ButtonEstatusG_ItemClick);
                barButtonItemEstatusG.AddItem(ButtonTEMP);
            }

            // Each grid view gets its own checkbox selector, kept in a field so its checked rows
            // can be read later.
            TempGridCheckMarkSelectionIndividual = new GridCheckBoxRowSelector(gridViewIndividual);
            TempGridCheckMarkSelectionDOFIndividual = new GridCheckBoxRowSelector(gridViewDOF);
            TempGridCheckMarkSelectionNOTIndividual = new GridCheckBoxRowSelector(gridViewNotificaciones);
            TempGridCheckMarkSelectionGeneral = new GridCheckBoxRowSelector(gridViewResumen);

            // The status bar shows the form's Name property, not its title text.
            FormNameBarStaticItem.Caption = this.Name;

            splash = new CTRL_LoadingSplash(this);

            // The verification object is built once per load from the current process. It is
            // marked as a manual individual check, and its callback handler is attached before
            // LoadDefaultValues runs.
            CLS_LorvavexProcess_Info process = GetProcess();
            VerificationBAL = new CLS_VerificationLNBL(process, "") { OriginVer = OriginVer, StyleType = GeneralOrIndividual.Individual };
            VerificationBAL.OnCallback += DownloadLS_OnCallback;
            // Any other article is loaded with its own defaults.
            if (CurrentArticle == ArticleType.Article69B)
            {
                // Every branch passes OriginType.Manual and TipoVerificacion. Only the article
                // code, cast to int, differs.
                VerificationBAL.LoadDefaultValues(OriginType.Manual, (int)ArticleType.Article69B, TipoVerificacion);
            }
            else if (CurrentArticle == ArticleType.REPSE)
            {
                VerificationBAL.LoadDefaultValues(OriginType.Manual, (int)ArticleType.REPSE, TipoVerificacion);
            }
            else
            {
                VerificationBAL.LoadDefaultValues(OriginType.Manual, (int)CurrentArticle, TipoVerificacion);
            }
        }

        /// <summary>
        /// The ribbon Verify button only starts StartVerify, which does the verification work.
        /// </summary>
        private void barButtonItemVerificar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            StartVerify();
        }

        private void simpleButtonLimpiar_Click(object sender, EventArgs e)
        {
            // Only the RFC input box is cleared. Grids and results already shown stay as they are.
            textBoxRfcs.Text = "";
        }

        private void barButtonItemExportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // These flags are set on the verification object before every export, even when no
                // tab matches and nothing is written.
                VerificationBAL.SetIsAuto(false);
                VerificationBAL.SetWithForm(true);
                VerificationBAL.SetWithServer0(false);
                // The grid to export is chosen by comparing the selected tab with each page in
                // turn. If none matches, nothing is exported. Each grid is written as it stands,
                // so what the user sees is what goes to Excel.
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    CLS_Excel.ExportAndOpenExcelFile(gridControlIndividual);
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
                // Any export error is shown as its message, with the title "Información" and an
                // error icon. The exception is not thrown again, so the form stays open.
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
