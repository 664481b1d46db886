/*
 * Reacts to step messages from a background process and runs the form's mail and invoice-viewing
 * actions. DownloadLS_OnCallback switches on the step tag carried in a CLS_BackgroundResponseInfo.
 * Depending on the tag, it shows or hides the splash, binds the SAT, DOF, notification and summary
 * tables to their grids, sets date labels, and groups and totals the grids by ORIGEN, TIPO and
 * RFC. The bEnableEvents flag is shared: the loading steps clear and restore it, and the mail
 * handler does nothing while it is false and clears it while it works. Each format step finds
 * columns by FieldName in the view as it stands, so it changes only the columns present when it
 * runs. IdBitacora is set by a callback step, and when it is above zero the mail handler sends
 * that bitácora instead of the last one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.eBook;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using LORVAVEX.PROCNASA.BackgroundTask;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq.Expressions;


namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : eBookGeneralRibbonForm
    {
        #region Proceso temporales

        /// <summary>
        /// Metodo que se necuta en cada callback para la muestra de mensajes y de datos en grid.
        /// </summary>
        /// <param name="sender">Datos que fortman el mensaje.</param>
        /// <param name="e">Resultado de la carga.</param>
        private void DownloadLS_OnCallback(object sender, CLS_BackgroundResponseInfo e)
        {
            // Every step runs inside this try, so an exception from any step is shown to the user
            // in an error box and the handler then returns normally. This covers a bad cast of
            // e.Obj, a failed column lookup or a failing helper call.
            try
            {
                // These are declared before the switch so several case sections can assign them.
                // Each one is set only inside the grouping code of its own format step.
                GridColumn colnOrigen;
                GridColumn colOrigenDOF, colpOrigenNot, xcolResu;



                // StepCustom is compared as an exact, case-sensitive string. A tag that matches no
                // case, including null, falls through the switch and changes nothing.
                switch (e.StepCustom)
                {
                    case "SHOWLOADING":
                        // While the splash is up, bEnableEvents is false, so
                        // bbEnviarMail_ItemClick ignores clicks. HIDELOADING sets the flag back to
                        // true.
                        bEnableEvents = false;
                        splash.Show(e.MssgGral, e.MssgDet);
                        // verificar marks a verification run in progress. The verify button stays
                        // disabled until FINISHED, SHOWMSSG or SHOWERROR re-enables it, so a
                        // second run cannot be started over the first.
                        if(verificar)
                        {
                            barButtonItemVerificar.Enabled = false;
                            Acuse = true;
                        }
                        break;
                    case "LOADONGRID":
                        // Unlike LOADONGRIDINDIVIDUALINICIO, this step binds the table as it
                        // comes. It does not keep the table in DTIndividual, set captions, expand
                        // groups or size columns.
                        gridControlIndividual.DataSource = e.TableValue;
                        gridControlIndividual.RefreshDataSource();
                        break;
                    case "FINISHED":
                        // The bar is set to 100 and repainted before the one-second Thread.Sleep,
                        // so the full bar stays visible for that second. The sleep blocks the
                        // thread that runs this handler.
                        splash.SetProgressValue(100);
                        splash.Refresh();
                        Thread.Sleep(1000);
                       
                        // MessageBox.Show is modal, so the buttons below are re-enabled only after
                        // the user closes the message.
                        MessageBox.Show("Proceso finalizado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // FINISHED, SHOWMSSG and SHOWERROR close a verification run in the same
                        // way. They re-enable verify, mail and acknowledgement, and clear
                        // verificar, so a later closing step finds verificar false and skips this
                        // block.
                        if (verificar)
                        {
                            barButtonItemVerificar.Enabled = true;
                            verificar = false;
                            bbEnviarMail.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            Acuse = true;
                        }
                        break;
                    case "HIDELOADING":
                        // This is the counterpart of SHOWLOADING. Mail clicks are accepted again
                        // once the splash is hidden.
                        bEnableEvents = true;
                        splash.Hide();
                       
                        break;
                    case "SHOWMSSG":
                      
                        // SHOWMSSG shows the server text with an information icon. SHOWERROR below
                        // shows it with an error icon under the same title.
                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (verificar)
                        {
                            barButtonItemVerificar.Enabled = true;
                            verificar = false;
                            bbEnviarMail.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            Acuse = true;
                        }
                      
                        break;

                    case "SHOWERROR":

                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (verificar)
                        {
                            barButtonItemVerificar.Enabled = true;
                            verificar = false;
                            bbEnviarMail.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            barButtonItemAcuse.Enabled = true;
                            Acuse = true;
                        }
                        
                        break;

                    case "LOADONGRIDINDIVIDUALINICIO":
                        // The table is kept in DTIndividual as well as bound to the grid. The mail
                        // handler reads the grid's filtered rows, not this field.
                        DTIndividual = e.TableValue;
                        SetTableCaption("SAT", DTIndividual);
                        gridControlIndividual.DataSource = DTIndividual;
                        gridControlIndividual.RefreshDataSource();
                        // Groups are expanded and columns sized to their content before
                        // CreateImageColumnIndividual is called.
                        gridViewIndividual.ExpandAllGroups();
                        gridViewIndividual.BestFitColumns();
                        CreateImageColumnIndividual();
                        break;
                        case "CONTROLDATEVERIFICATION":
                        labelControlDateVerificacion.Text = e.StrValue;

                        break;
                    case "LOADFECHADESCARGA":
                        // The label wording depends on the verification type. Download shows the
                        // last-download caption, and any other type shows the list-update caption.
                        if (TipoVerificacion == CLS_Enums_Info.VerificationType.Download)
                        {
                            labelDescargaSAT.Text = "Ultima descarga SAT:";
                        }
                        else
                        {
                            labelDescargaSAT.Text = "Fecha de actualización listas SAT:";
                        }
                        // A null StrValue becomes an empty string, so the date label is cleared
                        // instead of keeping an older date.
                        LabelFechaDescargaSAT.Text = e.StrValue ?? "";

                        break;
                    // Only one date column is formatted, depending on the article. Article 69 lists
                    // use FECHAINICIALCORREGIDA and the others use FECHASATPRESUNTOCORREGIDA. The
                    // loop checks that the column is there, so a table without it is left as it is
                    // instead of failing on the indexer.
                    case "LOADFORMAT":
                        if (CurrentArticle == CLS_Enums_Info.ArticleType.Article69)
                        {
                            // The loop finds the column by FieldName, and the name indexer then
                            // returns that same column. The custom format prints the year first,
                            // then a two-digit month and day, all separated by slashes.
                            foreach (GridColumn mcolDateVerificacion in gridViewIndividual.Columns)
                            {
                                if (mcolDateVerificacion.FieldName == ("FECHAINICIALCORREGIDA"))
                                {
                                    gridViewIndividual.Columns["FECHAINICIALCORREGIDA"].DisplayFormat.FormatString = "yyyy/MM/dd";
                                    gridViewIndividual.Columns["FECHAINICIALCORREGIDA"].DisplayFormat.FormatType = FormatType.Custom;
                                }
                            }
                        }
                        else
                        {
                            foreach (GridColumn mcolDateVerificacion in gridViewIndividual.Columns)
                            {
                                if (mcolDateVerificacion.FieldName == ("FECHASATPRESUNTOCORREGIDA"))
                                {
                                    gridViewIndividual.Columns["FECHASATPRESUNTOCORREGIDA"].DisplayFormat.FormatString = "yyyy/MM/dd";
                                    gridViewIndividual.Columns["FECHASATPRESUNTOCORREGIDA"].DisplayFormat.FormatType = FormatType.Custom;
                                }
                            }
                        }
                        // Grouping from an earlier run is removed first, so running LOADFORMAT
                        // again does not leave old group indexes on other columns.
                        gridViewIndividual.ClearGrouping();
                        // Grouping is applied only when the view has both an ORIGEN and a TIPO
                        // column, with ORIGEN as the outer level and TIPO as the inner one. If
                        // either column is missing, the view stays ungrouped.
                        foreach (GridColumn mcolResumenOrigen in gridViewIndividual.Columns)
                        {
                            if (mcolResumenOrigen.FieldName == "ORIGEN")
                            {
                                foreach (GridColumn mcolResumenTipo in gridViewIndividual.Columns)
                                {
                                    if (mcolResumenTipo.FieldName == "TIPO")
                                    {
                                        colnOrigen = gridViewIndividual.Columns["ORIGEN"];
                                        GridColumn colTipo = gridViewIndividual.Columns["TIPO"];
                                        // BeginSort and EndSort batch the two GroupIndex changes,
                                        // so the view regroups once. Without them it would regroup
                                        // after each assignment.
                                        gridViewIndividual.BeginSort();
                                        colnOrigen.GroupIndex = 0;
                                        colTipo.GroupIndex = 1;
                                        gridViewIndividual.EndSort();
                                        gridViewIndividual.ExpandAllGroups();
                                        // This break ends only the inner search for TIPO. The
                                        // outer loop keeps walking the columns and would regroup
                                        // only on another column whose FieldName is ORIGEN.
                                        break;
                                    }
                                }
                            }
                        }
                        // Every time this step runs it replaces the total and the group total for
                        // RFC. The break stops at the first RFC column.
                        foreach (GridColumn mcolResumenSat in gridViewIndividual.Columns)
                        {
                            if (mcolResumenSat.FieldName == "RFC")
                            {
                                GridColumnSummaryItem item = new GridColumnSummaryItem();
                                item.FieldName = "RFC";
                                item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                // A count of 12 shows as "12" and a count of 0 as "0".
                                item.DisplayFormat = "Total: {0}";
                                gridViewIndividual.Columns["RFC"].Summary.Clear();
                                gridViewIndividual.Columns["RFC"].Summary.Add(item);
                                GridGroupSummaryItem itemGroup = new GridGroupSummaryItem();
                                itemGroup.FieldName = "RFC";
                                itemGroup.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                // The group count is printed with the custom "#.#" pattern. An
                                // integer count of 12 has no fractional part, so the decimal point
                                // is dropped and the row reads "Total = 12".
                                itemGroup.DisplayFormat = "Total = {0:#.#}";
                                // GroupSummary.Clear removes every group summary of the view, not
                                // only the one on RFC. After this step the RFC count is the only
                                // group total.
                                gridViewIndividual.GroupSummary.Clear();
                                gridViewIndividual.GroupSummary.Add(itemGroup);
                                break;
                            }
                        }
                        break;
                    // The bitácora id comes in IntValue. bbEnviarMail_ItemClick uses it in
                    // place of the last bitácora whenever it is above 0.
                    case "IDBITACORA":
                        IdBitacora = e.IntValue;
                        break;

                    case "LOADREPORTRPT":
                        // e.Obj is cast to a DataSet for the report data, and StrValue gives the
                        // report path. A wrong type throws InvalidCastException, which the outer
                        // catch reports.
                        using (ReportViewerForm frm = new ReportViewerForm
                        {
                            ReportSource = (DataSet)e.Obj,
                            RPTPath = e.StrValue
                        })
                            frm.ShowDialog();
                        // ShowDialog is modal, so the handler waits here until the viewer closes.
                        // The using block then disposes the viewer.
                        break;

                    case "BUTTONTEMP":
                        EstInvestbarSubItem = new BarSubItem();
                        // The sub item to use arrives in e.Obj. A direct cast throws if Obj holds
                        // another type, and a null Obj simply stores null.
                        EstInvestbarSubItem = (BarSubItem)e.Obj;
                        break;


                    case "LOADONGRIDINDIVIDUALDOF":
                        // This step repeats the SAT setup for the DOF grid: it keeps the table in
                        // DtDOF, binds it, expands groups, sizes columns and adds the image
                        // column.
                        DtDOF = e.TableValue;
                        SetTableCaption("DOF", DtDOF);
                        gridControlDOF.DataSource = DtDOF;
                        gridControlDOF.RefreshDataSource();
                        gridViewDOF.ExpandAllGroups();
                        gridViewDOF.BestFitColumns();
                        CreateImageColumnDOFIndividual();
                        break;
                    case "LOADONGRIDINDIVIDUALNOT":
                        // This step applies the same setup to the notifications grid, keeping its
                        // table in DtNot.
                        DtNot = e.TableValue;
                        SetTableCaption("DOF", DtNot);
                        gridControlNotificaciones.DataSource = DtNot;
                        gridControlNotificaciones.RefreshDataSource();
                        gridViewNotificaciones.ExpandAllGroups();
                        gridViewNotificaciones.BestFitColumns();
                        CreateImageColumnNOTIndividual();
                        break;


                    // Unlike LOADFORMAT, the RFC totals here are set inside the loop with no
                    // break. Each run of this step replaces the totals of the column named RFC.
                    case "LOADFORMATDOF":
                        // Old grouping is removed first, so a repeated format step starts from a
                        // flat view.
                        gridViewDOF.ClearGrouping();
                        // One pass over the columns handles both jobs. Each column is tested for
                        // ORIGEN, to set the two-level grouping, and for RFC, to set the totals,
                        // so the order of the columns does not matter.
                        foreach (GridColumn mcolResumenOrigenDOF in gridViewDOF.Columns)
                        {
                            if (mcolResumenOrigenDOF.FieldName == "ORIGEN")
                            {
                                foreach (GridColumn mcolResumenTipoDOF in gridViewDOF.Columns)
                                {
                                    if (mcolResumenTipoDOF.FieldName == "TIPO")
                                    {
                                        colOrigenDOF = gridViewDOF.Columns["ORIGEN"];
                                        GridColumn colTipoDOF = gridViewDOF.Columns["TIPO"];
                                        gridViewDOF.BeginSort();
                                        colOrigenDOF.GroupIndex = 0;
                                        colTipoDOF.GroupIndex = 1;
                                        gridViewDOF.EndSort();
                                        gridViewDOF.ExpandAllGroups();
                                        break;
                                    }
                                }
                            }
                            // This test runs for every column, including one just grouped, because
                            // it is a separate if rather than an else branch.
                            if (mcolResumenOrigenDOF.FieldName == "RFC")
                            {
                                GridColumnSummaryItem item = new GridColumnSummaryItem();
                                item.FieldName = "RFC";
                                item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                item.DisplayFormat = "Total: {0}";
                                gridViewDOF.Columns["RFC"].Summary.Clear();
                                gridViewDOF.Columns["RFC"].Summary.Add(item);
                                GridGroupSummaryItem itemGroup = new GridGroupSummaryItem();
                                itemGroup.FieldName = "RFC";
                                itemGroup.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                itemGroup.DisplayFormat = "Total = {0:#.#}";
                                gridViewDOF.GroupSummary.Clear();
                                gridViewDOF.GroupSummary.Add(itemGroup);
                            }
                        }
                        break;

                    case "LOADFORMATNOT":
                        // This step formats the notifications grid the same way LOADFORMATDOF
                        // formats the DOF grid: it groups by ORIGEN then TIPO when both columns
                        // exist, and puts RFC counts in the column and group totals.
                        gridViewNotificaciones.ClearGrouping();
                        foreach (GridColumn mcolResumenOrigenNOT in gridViewNotificaciones.Columns)
                        {
                            if (mcolResumenOrigenNOT.FieldName == "ORIGEN")
                            {
                                foreach (GridColumn mcolResumenTipoNOT in gridViewNotificaciones.Columns)
                                {
                                    if (mcolResumenTipoNOT.FieldName == "TIPO")
                                    {
                                        colpOrigenNot = gridViewNotificaciones.Columns["ORIGEN"];
                                        GridColumn colTipoNOT = gridViewNotificaciones.Columns["TIPO"];
                                        gridViewNotificaciones.BeginSort();
                                        colpOrigenNot.GroupIndex = 0;
                                        colTipoNOT.GroupIndex = 1;
                                        gridViewNotificaciones.EndSort();
                                        gridViewNotificaciones.ExpandAllGroups();
                                        break;
                                    }
                                }
                            }
                            if (mcolResumenOrigenNOT.FieldName == "RFC")
                            {
                                GridColumnSummaryItem item = new GridColumnSummaryItem();
                                item.FieldName = "RFC";
                                item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                item.DisplayFormat = "Total: {0}";
                                gridViewNotificaciones.Columns["RFC"].Summary.Clear();
                                gridViewNotificaciones.Columns["RFC"].Summary.Add(item);
                                GridGroupSummaryItem itemGroup = new GridGroupSummaryItem();
                                itemGroup.FieldName = "RFC";
                                itemGroup.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                itemGroup.DisplayFormat = "Total = {0:#.#}";
                                gridViewNotificaciones.GroupSummary.Clear();
                                gridViewNotificaciones.GroupSummary.Add(itemGroup);
                            }
                        }
                        break;
                    case "LOADFECHADESCARGADOF":
                        // The label wording depends on the verification type, in the same way as
                        // the SAT caption in LOADFECHADESCARGA.
                        if (TipoVerificacion == CLS_Enums_Info.VerificationType.Download)
                        {
                            LabelFechaDescargaDOF.Text = "Última descarga DOF:";
                        }
                        else
                        {
                            LabelFechaDescargaDOF.Text = "Fecha de actualización listas DOF:";
                        }
                        // StrValue is assigned as it comes, with no empty-string fallback, unlike
                        // the SAT date label.
                        labelControlDateDescargaDOF.Text = e.StrValue;
                        break;
                    case "LOADFECHADESCARGANOT":
                        if (TipoVerificacion == CLS_Enums_Info.VerificationType.Download)
                        {
                            LabelFechaDescargaNOT.Text = "Última descarga notificaciones:";
                        }
                        else
                        {
                            LabelFechaDescargaNOT.Text = "Fecha de actualización listas notificaciones:";
                        }
                        // The notification date is shown as it arrives in StrValue.
                        labelControlDateDescargaNOT.Text = e.StrValue;
                        break;

                    case "LOADONGRIDRESUMEN":
                        DtResumen = e.TableValue;
                        SetTableCaption("SAT", DtResumen);
                        // The columns of the previous summary table are removed before
                        // CreateColumn is called with the new table. This way the view is rebuilt
                        // for each LOADONGRIDRESUMEN instead of mixing old and new columns.
                        gridViewResumen.Columns.Clear();
                        CreateColumn(gridViewResumen, DtResumen);
                        gridControlResumen.DataSource = DtResumen;
                        gridControlResumen.RefreshDataSource();
                        gridViewResumen.ExpandAllGroups();
                        CreateImageColumnGeneral();
                        CreateRule(gridViewResumen);
                        // BestFitColumns runs last, after the image column and rule calls, so
                        // sizing is done on the view as those calls leave it.
                        gridViewResumen.BestFitColumns();
                        break;

                    case "UPDATEESTATUS":
                        // The status text arrives in StrValue and is handed to
                        // UpdateEstatusGeneral69B.
                        UpdateEstatusGeneral69B(e.StrValue);
                        break;

                    case "LOADFORMATRESUMEN":
                        // The summary grid is grouped on one level only, by ORIGEN. There is no
                        // TIPO level as in the other grids.
                        gridViewResumen.ClearGrouping();
                        foreach (GridColumn mcolResumenOrigen in gridViewResumen.Columns)
                        {
                            if (mcolResumenOrigen.FieldName == "ORIGEN")
                            {
                                foreach (GridColumn mcolResumenTipo in gridViewResumen.Columns)
                                {
                                    if (mcolResumenTipo.FieldName == "ORIGEN")
                                    {
                                        xcolResu = gridViewResumen.Columns["ORIGEN"];
                                        gridViewResumen.BeginSort();
                                        xcolResu.GroupIndex = 0;
                                        gridViewResumen.EndSort();
                                        gridViewResumen.ExpandAllGroups();
                                        break;
                                    }
                                }
                            }
                            if (mcolResumenOrigen.FieldName == "RFC")
                            {
                                GridColumnSummaryItem item = new GridColumnSummaryItem();
                                item.FieldName = "RFC";
                                item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                item.DisplayFormat = "Total: {0}";
                                // The column total is added without clearing the column's
                                // summaries first. This differs from the other three format steps,
                                // which clear before adding.
                                gridViewResumen.Columns["RFC"].Summary.Add(item);
                                // The group total is added only while Inicio is false. Inicio is
                                // then set to true, so later runs of this step skip it and
                                // GroupSummary is never cleared here.
                                if (!Inicio)
                                {
                                    GridGroupSummaryItem itemGroup = new GridGroupSummaryItem();
                                    itemGroup.FieldName = "RFC";
                                    itemGroup.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                    itemGroup.DisplayFormat = "Total = {0:#.#}";
                                    gridViewResumen.GroupSummary.Add(itemGroup);
                                    Inicio = true;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception x)
            {
                // Only the exception message is shown, with the error icon. The type and stack are
                // not displayed, and the exception does not leave this handler.
                MessageBox.Show(x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Muestra la forma en donde se muestran los datos de los archivos obtenidos de la tabla de Comprobantes de AuditaNET
        /// </summary>
        /// <param name="sender">Información del control(Botón).</param>
        /// <param name="e">Evento del control</param>
        private void barButtonItemComprobantesAuditaNET_ItemClick(object sender, ItemClickEventArgs e)
        {
            // AuditaNET is looked up as a satellite. A null result sends control to the final
            // else, which reports that it is not installed.
            CLS_SatelliteBAL satelliteBAL = new CLS_SatelliteBAL();
            CLS_SatelliteInfo satelliteInfo = new CLS_SatelliteInfo();
            satelliteInfo = satelliteBAL.GetSatellite("AuditaNET");

            if (satelliteInfo != null)
            {
                // The subset configuration must exist before the button can be built. Its Id
                // becomes OptionTypeId below, so a null result stops the click here.
                CLS_SubsetInfo SubsetInfo = new CLS_SubSet().GetSubSetConfiguration("SubSetFactByPagosAuditaNET_LN");
                if (SubsetInfo == null)
                {
                    MessageBox.Show("No se encuentra el subconjunto, favor de ejecutar el CHK BlackLists.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This button descriptor is built in memory for each click. MinetraParameters
                // names FILTER_PARM01 and FILTER_PARM02, which the hashtable below fills from the
                // checked row.
                CLS_ButtonInfo Button = new CLS_ButtonInfo();
                Button.MinetraOptionType = CLS_OptionTypeInfo.eMinetraElement.Process;
                Button.MinetraParameters = "FILTER_PARM01=&RFC;FILTER_PARM02=&ORIGEN";
                Button.Description = "Visualizar facturas de RFC";
                Button.Enabled = true;
                Button.Id = 10000;
                Button.IdConfiguracion = 1;
                Button.OptionTypeId = SubsetInfo.Id.ToString();
                Button.Order = 1;
                Button.ProcessType = CLS_ButtonInfo.eType.ProcessApp;
                Button.ProgramName = "Subset_F_AuditaNET";
                Button.ProgramSectionName = "";
                Button.Prompt = "FacturaxRFC_AuditaNET";




                // The selection object used depends on the active tab: the SAT, DOF or
                // notifications tab each have their own, and any other tab uses the general
                // selection.
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    // Exactly one checked row is required. Zero rows, several rows or a null
                    // selection object all lead to the same one-RFC message, and no process
                    // starts.
                    if (TempGridCheckMarkSelectionIndividual != null && TempGridCheckMarkSelectionIndividual.SelectedCount == 1)
                    {
                        Hashtable htParameters = new Hashtable();
                        // The row value is read through the DataRowView indexer. DataTable column
                        // lookup by name falls back to a case-insensitive match, so "Origen" also
                        // finds a column named ORIGEN.
                        htParameters.Add("FILTER_PARM01", (TempGridCheckMarkSelectionIndividual.GetSelectedRow(0) as DataRowView)["RFC"].ToString());
                        htParameters.Add("FILTER_PARM02", (TempGridCheckMarkSelectionIndividual.GetSelectedRow(0) as DataRowView)["Origen"].ToString());
                        // A new CLS_Process is created for each click, and it receives the button
                        // descriptor with the two filter values.
                        new CLS_Process().ExecuteProcess(Button, htParameters);
                    }
                    else
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFIndividual != null && TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1)
                    {
                        Hashtable htParameters = new Hashtable();
                        htParameters.Add("FILTER_PARM01", (TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0) as DataRowView)["RFC"].ToString());
                        htParameters.Add("FILTER_PARM02", (TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0) as DataRowView)["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(Button, htParameters);
                    }
                    else
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTIndividual != null && TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1)
                    {
                        Hashtable htParameters = new Hashtable();
                        htParameters.Add("FILTER_PARM01", (TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0) as DataRowView)["RFC"].ToString());
                        htParameters.Add("FILTER_PARM02", (TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0) as DataRowView)["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(Button, htParameters);
                    }
                    else
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (TempGridCheckMarkSelectionGeneral != null && TempGridCheckMarkSelectionGeneral.SelectedCount == 1)
                    {
                        Hashtable htParameters = new Hashtable();
                        htParameters.Add("FILTER_PARM01", (TempGridCheckMarkSelectionGeneral.GetSelectedRow(0) as DataRowView)["RFC"].ToString());
                        htParameters.Add("FILTER_PARM02", (TempGridCheckMarkSelectionGeneral.GetSelectedRow(0) as DataRowView)["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(Button, htParameters);
                    }
                    else
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // When AuditaNET is missing, checked rows are cleared on the three individual
                // grids. The general selection is left as it is.
                MessageBox.Show("No se encuentra instalado AuditaNET", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TempGridCheckMarkSelectionIndividual.ClearSelection();
                TempGridCheckMarkSelectionDOFIndividual.ClearSelection();
                TempGridCheckMarkSelectionNOTIndividual.ClearSelection();
            }
        }

        /// <summary>
        /// Proceso de envío de correo electrónico
        /// </summary>
        /// <param name="sender">Información del control(Botón).</param>
        /// <param name="e">Evento del control</param>
        private void bbEnviarMail_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The whole send is skipped while bEnableEvents is false, which covers the loading
                // splash and a send already in progress.
                if (bEnableEvents)
                {
                    // The guard is cleared at once, so a second click during the dialogs below is
                    // ignored. Every early return and the No answer set it back to true.
                    bEnableEvents = false;
                    CLS_Enums_Info.GeneralOrIndividual GeneralOrIndividual;
                    DataTable DTWithDataGrid = new DataTable();

                    // The bitácora lookup is always made for the individual kind, whatever tab is
                    // showing.
                    GeneralOrIndividual = CLS_Enums_Info.GeneralOrIndividual.Individual;
                    // Only the rows that pass each grid's active filter are sent, so what is
                    // mailed matches what the user sees. The filtered copies go into local
                    // tables, so DtDOF, DtNot and DtResumen stay bound to their grids.
                    DTWithDataGrid = ConvertListToDataTable(GetFilteredData<DataRowView>(gridControlIndividual.MainView as ColumnView).ToList()); ;
                    List<DataRowView> DTDOF = (GetFilteredData<DataRowView>(gridControlDOF.MainView as ColumnView)).ToList();
                    DataTable DtDOFEnvio = ConvertListToDataTable(DTDOF);
                    List<DataRowView> DTNot = (GetFilteredData<DataRowView>(gridControlNotificaciones.MainView as ColumnView)).ToList();
                    DataTable DtNotEnvio = ConvertListToDataTable(DTNot);
                    List<DataRowView> DTResumen = (GetFilteredData<DataRowView>(gridControlResumen.MainView as ColumnView)).ToList();
                    DataTable DtResumenEnvio = ConvertListToDataTable(DTResumen);
                    // A result of 0 from GetLastBitacora means there is nothing to send. The
                    // method stops here, before any question is asked, and restores the guard.
                    int idbit = GetLastBitacora(GeneralOrIndividual);
                    if (idbit == 0)
                    {
                        MessageBox.Show("No hay información para enviar");
                        bEnableEvents = true;
                        return;
                    }
                    if (IdBitacora > 0)
                    {
                        idbit = IdBitacora;
                    }

                    // A No answer skips the recipient dialog and only restores the guard.
                    if (System.Windows.Forms.MessageBox.Show("¿Desea enviar el correo electrónico al administrador?", "Envío de Correo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        EmailRecipientsForm ff = new EmailRecipientsForm();
                        ff.ShowDialog();
                        // The addresses are read from the dialog's text editors before Dispose is
                        // called.
                        string EmailTo = ff.textEditEmailPara.Text;
                        string EmailCC = ff.textEditEmailCC.Text;
                        ff.Dispose();
                        // If the user cancels the recipient dialog, the send is abandoned and the
                        // guard is restored.
                        if (ff.Cancelacion)
                        {
                            MessageBox.Show("Envio cancelado", "Envío de Correo", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            bEnableEvents = true;
                            return;
                        }
                        // The To address is required, and an empty or null value stops the send.
                        // The CC address may be empty.
                        if (string.IsNullOrEmpty(EmailTo))
                        {
                            MessageBox.Show("No se ha capturado un correo para el envio", "Envío de Correo", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            bEnableEvents = true;
                            return;
                        }

                        // AutoSend is turned off just for this manual send and then set back to
                        // its earlier value, also when SendResult throws.
                        bool value = VerificationBAL.AutoSend;
                        VerificationBAL.AutoSend = false;
                        try
                        {
                            // The filtered copies are sent together with the chosen bitácora id
                            // and the current article.
                            VerificationBAL.SendResult(idbit, CurrentArticle, DTWithDataGrid, EmailTo, EmailCC, DtDOFEnvio, DtNotEnvio, DtResumenEnvio);
                        }
                        finally
                        {
                            VerificationBAL.AutoSend = value;
                        }
                    }
                    else
                    {
                        bEnableEvents = true;
                    }
                }
            }
            catch (Exception)
            {
                // The guard is set back, and the exception is thrown again as it is, so the
                // caller sees the original stack.
                bEnableEvents = true;
                throw;
            }
        }

        #endregion
    }
}
