/*
 * Lists the invoices for one RFC and date range in a grid, and lets the user view or export the
 * checked rows as XML or PDF, or export the whole grid to Excel. The caller must set Origen, RFC,
 * BusinessName, StartDate and EndDate before the form loads, because Load builds the header label
 * from them and LoadData passes them to the query. Load builds the settings, the callback, the
 * splash and the checkbox selector. Shown then starts LoadData on a pool thread. The background
 * methods LoadData, PerformReport, ExportXml and ExportPDF never touch the grid themselves; they
 * fire named steps such as SHOW_LOADING, ENABLEDCTRS and LOADDATA, which CallBack_GralCallBack
 * turns into splash, enable and binding changes. Every button handler is guarded by bEnableEvents,
 * so clicks are ignored while another action is still running.
 */
using LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.PROCNASA.BackgroundTask;
using LORVAVEX.PROCNASA.Controls;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using LORVAVEX.PROCNASA.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Eventos;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.Guardata;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms;
using static LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info;
using LORVAVEX.MINETRA.CoreFoundation;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer;
using LORVAVEX.MINETRA.WinForms.eBook;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using System.IO;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading.Tasks;
using System.Web;
using System.Diagnostics;
using System.Text.RegularExpressions;
namespace BlackListsNET.Forms.Eventos
{
    /// <summary>
    /// RibbonControl, ClientPanel and bEnableEvents are not declared in this class, so they come
    /// from the eBookGeneralRibbonForm base; the handlers and EnabledCtrs depend on them.
    /// </summary>
    public class InvoicesForm : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        #region Variables and Properties
        /// <summary>
        /// Created in Load; LoadData uses it on the worker thread to fetch the invoice table.
        /// </summary>
        private CLS_Eventos_BAL eventosBAL;
        /// <summary>
        /// Shown and hidden only through the SHOW_LOADING and HIDE_LOADING steps, so worker code
        /// never calls it directly.
        /// </summary>
        CTRL_LoadingSplash splash;
        /// <summary>
        /// Carries step messages from worker code to CallBack_GralCallBack. It is subscribed in
        /// Load, before Shown starts any background task.
        /// </summary>
        CLS_BackgroundCallBack callBack;
        /// <summary>
        /// Tracks the check marks on FacturasGridView. Every view and export action reads its rows
        /// through SelectedCount and GetSelectedRow(i), and most handlers clear it when they
        /// finish.
        /// </summary>
        private GridCheckBoxRowSelector TempGridCheckMarkSelection;
        /// <summary>
        /// Receptor switches the RFC and name captions to the receiver side; any other value leaves
        /// the issuer captions. It is also passed to the query.
        /// </summary>
        public OriginType Origen { get; set; }
        /// <summary>
        /// RFC and BusinessName only feed the header label and the query; they are not checked, so
        /// empty values simply show as blank.
        /// </summary>
        public string RFC { get; set; }
        public string BusinessName { get; set; }
        /// <summary>
        /// StartDate and EndDate bound the query and appear in the header label.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Groups the configuration values and business-layer objects that LoadSettingsSatellite
        /// builds once. The handlers then reach them through CurrentSettings.
        /// </summary>
        public struct GeneralSettings
        {
            /// <summary>
            /// Set to the SAT field-name set in LoadSettingsSatellite.
            /// </summary>
            public CLS_gMaestraInfo.FieldNames FieldsMaestra;
            /// <summary>
            /// Passed to GetMaestraOutputFileName to build the file name of each exported XML or
            /// PDF.
            /// </summary>
            public string OutputNameFormat;
            /// <summary>
            /// Report name that ExportPDF uses for ordinary invoices. PerformReport uses the same
            /// name as a literal, so changing this field does not affect it.
            /// </summary>
            public string ReportNamegComprobante;
            /// <summary>
            /// Report name that ExportPDF uses for records whose Origen is payroll receipts.
            /// </summary>
            public string ReportNamegRecibos;
            public CLS_GruposComprobantesBAL GruposBAL;
            public CLS_GruposNombresBAL GruposNombresBAL;
            /// <summary>
            /// Used for XML retrieval, UUID lookups and output file names. ExportPDF's fallback
            /// casts it with as to CLS_gMaestraSAT_BAL, so any other type would yield null there.
            /// </summary>
            public CLS_gMaestraBAL m_gMaestraBAL;
            public CLS_AgrupacionesBAL AgrupacionesBAL;
            /// <summary>
            /// Supplies the comprobante whose SelloCFD goes into the QR code built during PDF
            /// export.
            /// </summary>
            public CLS_gComprobanteBAL ComprobanteBAL;
            public CLS_ReciboBAL ReciboBAL;
            public string SatelliteName;
            /// <summary>
            /// Holds "0" when the configured project id is null or empty.
            /// </summary>
            public string IdEspirit;
            public int TipoMigracion;
            public bool ImportEspirit;
            public bool ShowTaxes;
            public bool ShowTaxesDetail;
            public bool ShowTaxesSum;
        }


        /// <summary>
        /// GeneralSettings is a struct, so reading this property returns a copy, although its BAL
        /// fields still point to the same objects. C# rejects assigning one field through the
        /// property; to change a field, build a whole new value and assign it, as
        /// LoadSettingsSatellite does.
        /// </summary>
        public GeneralSettings CurrentSettings { get; set; }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Only builds the controls. The data properties are read first in Load, so they may be set
        /// after construction but before the form is shown.
        /// </summary>
        public InvoicesForm()
        {
            InitializeComponent();
        }

        #endregion

        #region General Events
        /// <summary>
        /// Runs before Shown. Settings and the callback subscription must exist before LoadData
        /// starts. Any failure is shown in a message box and the form stays open.
        /// </summary>
        private void InvoicesForm_Load(object sender, EventArgs e)
        {
            try
            {
                LoadSettingsSatellite();
                callBack = new CLS_BackgroundCallBack();
                callBack.GralCallBack += CallBack_GralCallBack;
                // The Async loading type lets the splash be shown while work runs off the UI
                // thread.
                splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Async);
                TempGridCheckMarkSelection = new GridCheckBoxRowSelector(FacturasGridView);
                eventosBAL = new CLS_Eventos_BAL();
                // The date format has a space before the first slash, so the label shows the day,
                // a space, then "/MM/yyyy".
                RangoLabel.Text = "RFC: " + RFC + "      Razón social: " + BusinessName + Environment.NewLine + "Facturas del " + StartDate.ToString("dd /MM/yyyy") + " al " + EndDate.ToString("dd /MM/yyyy");
                // The indexer looks columns up by field name, so these calls need grid columns
                // bound to RFC and RAZONSOCIAL. The captions default to the issuer and are
                // overridden for Receptor.
                FacturasGridView.Columns["RFC"].Caption = "RFC (Emisor)";
                FacturasGridView.Columns["RAZONSOCIAL"].Caption = "Razón social (Emisor)";
                if (Origen == OriginType.Receptor)
                {
                    FacturasGridView.Columns["RFC"].Caption = "RFC (Receptor)";
                    FacturasGridView.Columns["RAZONSOCIAL"].Caption = "Razón social (Receptor)";
                }

            }
            catch (Exception error)
            {
                MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts loading only once the form is visible, so the splash has a window to cover.
        /// </summary>
        private void InvoicesForm_Shown(object sender, EventArgs e)
        {
            // This try only guards starting the task. Errors inside LoadData are caught there and
            // reported through the ERROR step.
            try
            {
                // The task is not awaited, so the handler returns at once and the UI stays
                // responsive.
                Task.Run(() =>
                {
                    LoadData();
                });
            }
            catch (Exception error)
            {
                MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Button events

        /// <summary>
        /// Runs on the UI thread and needs exactly one checked row. It fetches that row's XML and
        /// shows it modally in xANV100010.
        /// </summary>
        private void VerXMLButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Zero checked rows or more than one both go to the else branch and raise the
                    // selection error.
                    if ((TempGridCheckMarkSelection != null) && (TempGridCheckMarkSelection.SelectedCount == 1))
                    {
                        DataRowView drv = TempGridCheckMarkSelection.GetSelectedRow(0) as DataRowView;
                        if (drv != null)
                        {
                            string uuid = drv.Row["UUID"].ToString();
                            // Convert.ToInt32 throws on DBNull or text that is not numeric; the
                            // catch below reports it. ID must be a column of the bound table even
                            // though the grid does not display it.
                            int Id = Convert.ToInt32(drv.Row["ID"]);
                            string Serie = drv.Row["SERIE"].ToString();
                            CLS_gMaestraInfo gMaestra = new CLS_gMaestraInfo
                            {
                                ID = Id,
                                uuid = uuid,
                                Serie = Serie,
                            };
                            using (xANV100010 frm = new xANV100010())
                            {
                                // The XML is fetched by UUID before the dialog opens, so a missing
                                // document is reported without showing an empty viewer.
                                gMaestra.XML = CurrentSettings.m_gMaestraBAL.GetGenericXML(gMaestra.uuid);
                                // Null, empty and whitespace-only XML all count as missing,
                                // because the Trim-and-compare check catches the whitespace case.
                                if (string.IsNullOrEmpty(gMaestra.XML) || string.Compare(gMaestra.XML.Trim(), string.Empty, true) == 0)
                                {
                                    throw new Exception("El registro seleccionado no contiene el XML. Algunas ocaciones el SAT no regresa el XML verifique el UUID seleccionado en el portal de contribuyente del SAT.");
                                }
                                frm.gMaestraInfo = gMaestra;
                                frm.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Solo debe seleccionar un xml para poder visualizarlo.");
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The cursor, the guard flag and the check marks are reset whether the viewer
                    // opened or an error was raised.
                    Cursor = Cursors.Default;
                    bEnableEvents = true;
                    TempGridCheckMarkSelection.ClearSelection();
                }
            }
        }
        /// <summary>
        /// Needs exactly one checked row and renders its PDF on a worker through PerformReport.
        /// Because the await comes before the finally block, bEnableEvents stays false until the
        /// report call returns.
        /// </summary>
        private async void VerPDFButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    string UUID;
                    if ((TempGridCheckMarkSelection != null) && (TempGridCheckMarkSelection.SelectedCount == 1))
                    {
                        DataRowView drv = TempGridCheckMarkSelection.GetSelectedRow(0) as DataRowView;
                        if (drv != null)
                        {
                            // Copied into a local before Task.Run, so the lambda does not read the
                            // grid from the worker thread.
                            UUID = drv.Row["UUID"].ToString();
                            // PerformReport reports its own failures through callBack; this catch
                            // only sees failures on the UI side.
                            await Task.Run(() =>
                            {
                                PerformReport(UUID);
                            });
                        }
                    }
                    else
                    {
                        // Zero or several checked rows produce an information message rather than
                        // an error.
                        MessageBox.Show("Seleccione un documento para poder visualizarlo", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    TempGridCheckMarkSelection.ClearSelection();
                    bEnableEvents = true;
                }
            }
        }

        /// <summary>
        /// Exports the XML of every checked row into a folder the user picks. Nothing happens when
        /// no row is checked.
        /// </summary>
        private async void ExportarXMLButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    if ((TempGridCheckMarkSelection != null) && (TempGridCheckMarkSelection.SelectedCount > 0))
                    {
                        string savePath = "";

                        FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                        // When the configured license serial equals the fixed value compared here,
                        // the dialog starts at the user profile folder; otherwise it uses its
                        // default root.
                        if (CONFIG.LicenseSerial == "XXXX-XXXX-XXX0-0000")
                        {
                            folderDlg.RootFolder = Environment.SpecialFolder.UserProfile;
                        }
                        // The dialog result is not checked. A cancelled dialog leaves SelectedPath
                        // empty, so the empty-path test below skips the export.
                        folderDlg.ShowDialog();
                        savePath = folderDlg.SelectedPath;

                        if (!string.IsNullOrEmpty(savePath))
                        {
                            // ExportXml reads the check marks from the worker thread. They are
                            // cleared only after the await finishes, so the selection stays intact
                            // for the whole export.
                            await Task.Run(() =>
                            {
                                ExportXml(savePath);
                            });
                        }
                    }

                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    TempGridCheckMarkSelection.ClearSelection();
                    bEnableEvents = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as the XML export, but it writes one PDF per checked row through ExportPDF.
        /// </summary>
        private async void ExportarPDFButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    if ((TempGridCheckMarkSelection != null) && (TempGridCheckMarkSelection.SelectedCount > 0))
                    {
                        string savePath = "";
                        FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                        folderDlg.ShowDialog();
                        savePath = folderDlg.SelectedPath;
                        if (!string.IsNullOrEmpty(savePath))
                        {
                            await Task.Run(() =>
                                ExportPDF(savePath)
                            );
                        }
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    TempGridCheckMarkSelection.ClearSelection();
                    bEnableEvents = true;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and exports the whole grid, checked or not, so it does not require
        /// a selection.
        /// </summary>
        private void ExportarExcelButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    string savePath = "";
                    FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                    folderDlg.ShowDialog();
                    savePath = folderDlg.SelectedPath;
                    if (!string.IsNullOrEmpty(savePath))
                    {
                        // A timestamped file name (24-hour clock) avoids overwriting earlier
                        // exports.
                        savePath = Path.Combine(savePath, "Facturas_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".XLSX");
                        // Writes the grid's current contents to the new file.
                        FacturasGridControl.ExportToXlsx(savePath);
                        // Opens the file with its registered program; if none is registered, the
                        // error goes to the message box.
                        Process.Start(savePath);
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }
        /// <summary>
        /// Opens the ribbon print preview of the grid on the UI thread.
        /// </summary>
        private void VistaPreviaButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {

                    FacturasGridControl.ShowRibbonPrintPreview();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }
        #endregion
        #region Excepcion and Result events
        /// <summary>
        /// Turns each step name sent by worker code into a UI action. The names are compared
        /// exactly with the literals used in FireEvent calls, so a misspelled step falls through
        /// the switch and does nothing.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    // MssgGral becomes the splash caption and MssgDet its description; both
                    // replace whatever the previous step set.
                    splash.SetCaption(e.Response.MssgGral);
                    splash.SetDescription(e.Response.MssgDet);
                    splash.Show();
                    break;

                case "HIDE_LOADING":
                    splash.Hide();
                    break;

                case "ENABLEDCTRS":
                    EnabledCtrs(e.Response.BoolValue);
                    break;

                case "FINISH":
                    // FINISH is accepted but changes nothing.
                    break;

                case "SHOW_MSB":
                    MessageBox.Show(e.Response.MssgDet, e.Response.MssgGral, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "ERROR":
                    // Shows only MssgError, with a fixed title and a warning icon.
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case "LOADDATA":
                    // Replaces the grid's data source with the table sent by LoadData.
                    FacturasGridControl.DataSource = e.Response.TableValue;
                    break;
            }
        }

        /// <summary>
        /// Disables the ribbon and the grid together, so no button can fire and no check mark can
        /// change while background work reads the selection.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            RibbonControl.Enabled = value;
            FacturasGridControl.Enabled = value;
        }
        #endregion

        #region Load methods

        /// <summary>
        /// Reads the general configuration through the system connection string and combines it
        /// with fixed report names and SAT-specific business objects into one GeneralSettings
        /// value.
        /// </summary>
        private void LoadSettingsSatellite()
        {
            CLS_GeneralConfig_BAL generalConfigBAL = new CLS_GeneralConfig_BAL
            {
                ConnectionString = CONFIG.SystemConnectionString,
            };
            // The result is dereferenced below without a null check, so a failure here surfaces as
            // the Load error message.
            LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.CLS_GeneralConfig_Info generalConfig = generalConfigBAL.GetGeneralConfigInfo();
            GeneralSettings tmpGeneralSettings = new GeneralSettings
            {
                SatelliteName = "AUDITANET",
                IdEspirit = (string.IsNullOrEmpty(generalConfig.IDProyEspirit) ? "0" : generalConfig.IDProyEspirit),
                OutputNameFormat = generalConfig.FormatOutputName,
                ImportEspirit = generalConfig.ImportarEspirit,
                ReportNamegComprobante = "GetComprobantesSAT",
                ReportNamegRecibos = "GetRecibosSAT",
                FieldsMaestra = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.CLS_gMaestraSATFieldNames(),
                ShowTaxes = generalConfig.MostrarImpuestos,
                ShowTaxesDetail = generalConfig.MostrarImpuestosDet,
                ShowTaxesSum = generalConfig.MostrarImpuestosSum,
                GruposBAL = new CLS_GruposComprobantesSAT_BAL(),
                GruposNombresBAL = new CLS_GruposNombresSAT_BAL(),
                m_gMaestraBAL = new CLS_gMaestraSAT_BAL(),
                AgrupacionesBAL = new CLS_AgrupacionesSAT_BAL(),
                ComprobanteBAL = new CLS_gComproanteSAT_BAL(),
                ReciboBAL = new CLS_ReciboSAT_BAL()
            };
            // The finished struct is assigned in one step because its fields cannot be set through
            // the property.
            CurrentSettings = tmpGeneralSettings;
        }

        /// <summary>
        /// Runs on a pool thread and talks to the UI only through callBack: disable controls, show
        /// the splash, query, then bind with LOADDATA.
        /// </summary>
        private void LoadData()
        {
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere por favor...", MssgDet = "Cargando facturas..." });

                // Origen selects issuer or receiver invoices for the RFC within StartDate to
                // EndDate. The returned columns must match the grid field names and include UUID,
                // ID and SERIE, which the handlers read.
                DataTable dtFacturas = eventosBAL.GetFacturasEventos(Origen, RFC, StartDate, EndDate);

                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "LOADDATA", TableValue = dtFacturas });
            }
            catch (Exception error)
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = error.Message });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });

            }
        }

        /// <summary>
        /// An overload that binds a table the caller has already loaded, resetting the captions
        /// first. It touches the controls directly, so it must be called on the UI thread.
        /// </summary>
        public void LoadData(DataTable dtFacturas)
        {
            try
            {
                FacturasGridView.Columns["RFC"].Caption = "RFC (Emisor)";
                FacturasGridView.Columns["RAZONSOCIAL"].Caption = "Razón social (Emisor)";
                if (Origen == OriginType.Receptor)
                {
                    FacturasGridView.Columns["RFC"].Caption = "RFC (Receptor)";
                    FacturasGridView.Columns["RAZONSOCIAL"].Caption = "Razón social (Receptor)";
                }
                FacturasGridControl.DataSource = dtFacturas;
            }
            catch (Exception error)
            {
                MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Exports the grid to the exact path given and opens it. An empty path does nothing, and
        /// unlike the Excel button no timestamp is added.
        /// </summary>
        public void ExportarExcel(string savePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(savePath))
                {
                    FacturasGridControl.ExportToXlsx(savePath);
                    Process.Start(savePath);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Error:" + error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It looks up the record by UUID, picks the receipt or invoice
        /// report, and runs it with the record ID as the filter. success is set only after the
        /// report runs; any earlier exit leads to the "could not load" message after the splash is
        /// hidden.
        /// </summary>
        public void PerformReport(string uuid)
        {
            bool success = false;
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Por favor espere...", MssgDet = "Obteniendo documento..." });


                CLS_Book eBookEnabled = new CLS_Book();
                // Nothing is attempted unless the eBook named gMaestraSAT exists; otherwise
                // success stays false.
                if (eBookEnabled.ChkifBookExists("gMaestraSAT"))
                {
                    // Uses its own SAT business object with an explicit data layer instead of
                    // CurrentSettings.m_gMaestraBAL.
                    CLS_gMaestraSAT_BAL gMaestraBAL = new CLS_gMaestraSAT_BAL
                    {
                        gMaestraDAL = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.DataLayer.CLS_gMaestraSAT_DAL()
                    };
                    var tmpGMaestraInfo = gMaestraBAL.GetEntityObjectByUUID(uuid, CONFIG.SystemConnectionString);
                    if (tmpGMaestraInfo != null)
                    {
                        var objReportBAL = new CLS_ReportBAL();
                        CLS_ReportInfo eBookReport;
                        // Origen is trimmed and compared ordinally and case-sensitively, so any
                        // other spelling of the receipt origin gets the invoice report.
                        if (string.Equals(tmpGMaestraInfo.Origen.Trim(), @"Recibos de Nómina"))
                        {
                            eBookReport = objReportBAL.GetReport("GetRecibosSAT");
                        }
                        else
                        {
                            eBookReport = objReportBAL.GetReport("GetComprobantesSAT");
                        }
                        if (eBookReport == null)
                        {
                            // Returning from inside try still runs finally, so the user gets the
                            // failure message.
                            return;
                        }
                        ArrayList reportFilter = new ArrayList();
                        // reportParam starts empty, so the filter ends up holding only the ID as
                        // text; for example, ID 42 gives the single filter "42".
                        string reportParam = string.Empty;
                        if (string.IsNullOrEmpty(reportParam))
                        {
                            reportParam = tmpGMaestraInfo.ID.ToString();
                        }
                        else
                        {
                            reportParam = string.Format("{0},{1}", reportParam, tmpGMaestraInfo.ID);
                        }
                        reportFilter.Add(reportParam);
                        // Updates the splash text before the report call.
                        callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Por favor espere...", MssgDet = "Cargando documento..." });

                        new CLS_Report().PerformReport(eBookReport.Id, reportFilter, 0);
                        success = true;
                    }

                }
            }
            catch (Exception error)
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = error.Message });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });
                if (!success)
                {
                    callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_MSB", MssgGral = "Información", MssgDet = "No se pudo cargar el documento" });
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. It writes one compacted XML file per checked row, and each row
        /// has its own try, so one failure does not stop the rest.
        /// </summary>
        private void ExportXml(string savePath)
        {
            bool success = false;
            try
            {
                // Each failed row overwrites this message, so only the most recent failure is
                // reported.
                string errorSaved = "";
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    DataRowView drv = TempGridCheckMarkSelection.GetSelectedRow(i) as DataRowView;
                    if (drv != null)
                    {
                        string uuid = drv.Row["UUID"].ToString();
                        // Read outside the inner try, so a bad ID aborts the whole loop rather
                        // than only that row.
                        int Id = Convert.ToInt32(drv.Row["ID"]);
                        try
                        {
                            CLS_gMaestraInfo gMaestra = new CLS_gMaestraInfo
                            {
                                ID = Id,
                                uuid = uuid,
                            };
                            // The counter uses i + 1, so with five rows checked the second one
                            // shows "Exportando[2 de 5]".
                            callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = string.Format("Exportando[{0} de {1}]", i + 1, TempGridCheckMarkSelection.SelectedCount), MssgDet = "Exportando [" + gMaestra.uuid + "] ..." });


                            string xml = CurrentSettings.m_gMaestraBAL.GetGenericXML(gMaestra.uuid);
                            // Removes whitespace between tags; for example, "<a>" followed by a
                            // line break, spaces and "<b>" becomes "<a><b>".
                            xml = Regex.Replace(xml, @">\s+<", "><", RegexOptions.None);
                            // Slashes and backslashes are stripped so the generated name cannot
                            // point into a subfolder. A file with the same name is overwritten.
                            using (StreamWriter sw = new StreamWriter(Path.Combine(savePath, string.Format("{0}.xml",
                                CurrentSettings.m_gMaestraBAL.GetMaestraOutputFileName(gMaestra, CurrentSettings.OutputNameFormat).Replace(@"/", "").Replace(@"\", "")))))
                            {
                                sw.Write(xml);
                                sw.Close();
                            }
                        }
                        catch (Exception error)
                        {
                            // Any exception in this row, including a file write error, is reported
                            // with the missing-XML text plus the exception message and stack
                            // trace.
                            errorSaved = string.Format("La factura con UUID [{0}] no contiene XML. Algunas veces el SAT no devuelve el XML de las facturas. Favor de revisar en el portal de contribuyente del SAT. {1} {2}", uuid, error.Message, error.StackTrace);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(errorSaved))
                {
                    // Turning the saved message into an exception sends it through the ERROR step
                    // and suppresses the success message; files already written stay on disk.
                    throw new Exception(errorSaved);
                }
                success = true;

            }
            catch (Exception error)
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = error.Message });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });
                if (success)
                {
                    callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_MSB", MssgGral = "Información", MssgDet = "Archivos descargados correctamente." });
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread. Both report templates are loaded once before the loop and
        /// reused for every row. Each row either gets its stored PDF attachment copied out or gets
        /// the matching report rendered, with a temporary QR code inserted beforehand and deleted
        /// afterwards.
        /// </summary>
        private void ExportPDF(string savePath)
        {
            bool success = false;
            try
            {
                string errorSaved = "";
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                if (!string.IsNullOrEmpty(savePath))
                {

                    CLS_ReportBAL objReportBAL = new CLS_ReportBAL();
                    var attachFacturaReport = objReportBAL.GetReport(CurrentSettings.ReportNamegComprobante);
                    var attachReciboReport = objReportBAL.GetReport(CurrentSettings.ReportNamegRecibos);
                    // Templates are looked up under an RPT folder in the current working
                    // directory, so the result depends on where the process was started.
                    string eBookReciboRFPath = objReportBAL.GetRPTFilePath(Path.Combine(Environment.CurrentDirectory, @"RPT"), attachReciboReport.Id);
                    string eBookFacturaRPTPAth = objReportBAL.GetRPTFilePath(Path.Combine(Environment.CurrentDirectory, @"RPT"), attachFacturaReport.Id);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument eBookReciboReport = CLS_Report.LoadRPT(eBookReciboRFPath);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument eBookFacturaReport = CLS_Report.LoadRPT(eBookFacturaRPTPAth);
                    // The same value is passed to BuildAndInsertQRCode and DeleteQRCode, so the
                    // two calls must keep using one variable.
                    int QRCodeWith = 99;
                    for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                    {
                        // In this loop the counter goes in MssgDet and the fixed caption in
                        // MssgGral, the opposite of ExportXml.
                        callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgDet = string.Format("Exportando[{0} de {1}]", i + 1, TempGridCheckMarkSelection.SelectedCount), MssgGral = "Exportando..." });
                        DataRowView drv = TempGridCheckMarkSelection.GetSelectedRow(i) as DataRowView;
                        if (drv != null)
                        {
                            string uuid = drv.Row["UUID"].ToString();
                            var gMaestraInfo
                            = CurrentSettings.m_gMaestraBAL.GetEntityObjectsByUUID(uuid);
                            // Falls back to the SAT lookup with an explicit connection string when
                            // the generic UUID lookup returns null.
                            if (gMaestraInfo == null)
                            {
                                gMaestraInfo = (CurrentSettings.m_gMaestraBAL as CLS_gMaestraSAT_BAL).GetEntityObjectByUUID(uuid, CONFIG.SystemConnectionString);
                            }
                            if (gMaestraInfo != null)
                            {
                                var RPTName = string.Format("{0}.PDF", CurrentSettings.m_gMaestraBAL.GetMaestraOutputFileName(gMaestraInfo, CurrentSettings.OutputNameFormat)
                                    .Replace(@"/", "")
                                    .Replace(@"\", ""));
                                string rptPath = System.IO.Path.Combine(savePath, RPTName);

                                CLS_QRCodeBAL qRCodeBAL = new CLS_QRCodeBAL();
                                CLS_gComprobanteInfo comprobanteInfo = new CLS_gComprobanteInfo();
                                comprobanteInfo = CurrentSettings.ComprobanteBAL.GetEntityObject(gMaestraInfo.ID);
                                // A QR code is inserted only when a comprobante exists for the ID;
                                // the delete below runs either way.
                                if (comprobanteInfo != null)
                                {
                                    qRCodeBAL.BuildAndInsertQRCode(QRCodeWith, gMaestraInfo.ID, gMaestraInfo.Total, gMaestraInfo.TipoDeCambio, gMaestraInfo.VersionCFDI, (comprobanteInfo)?.SelloCFD, gMaestraInfo.RFCEmisor, gMaestraInfo.RFCReceptor, gMaestraInfo.uuid, 2);
                                }

                                // A positive IdPDF means a stored PDF exists and is written out as
                                // is; otherwise the report is rendered from the database.
                                if (gMaestraInfo.IdPDF > 0)
                                {
                                    CLS_FileAttachInfo eBookFile = new CLS_FileAttachInfo();
                                    eBookFile = (new CLS_FileAttach()).GetFileAttach(gMaestraInfo.IdPDF, true);

                                    if (eBookFile != null)
                                    {
                                        // An attachment that is null or has Id 0 writes no file
                                        // and records no error for that row.
                                        if (eBookFile.Id > 0)
                                        {
                                            CLS_FileAccess.WriteFile(rptPath, eBookFile.FileData);
                                            // Records a download log entry named from Serie and
                                            // Folio.
                                            LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.CLS_BitacoraBAL.PushBitacora("Descargas de PDF", string.Format("{0}{1}.xml", gMaestraInfo.Serie, gMaestraInfo.Folio), "", 0, "Descarga OK", gMaestraInfo.TipoComprobante, "");
                                        }
                                    }
                                }
                                else
                                {
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = null;
                                    // Uses the same payroll-receipt test as PerformReport to
                                    // choose the receipt template.
                                    if (string.Equals(gMaestraInfo.Origen.Trim(), @"Recibos de Nómina".Trim()))
                                    {
                                        rpt = eBookReciboReport;
                                    }
                                    else
                                    {
                                        rpt = eBookFacturaReport;
                                    }

                                    // The templates are shared across rows, so this parameter must
                                    // be set on each pass; it carries one ID as text.
                                    rpt.SetParameterValue("@gMaestraIds", gMaestraInfo.ID.ToString());
                                    rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, rptPath);
                                }
                                // Removes the QR code inserted above for this ID once the file has
                                // been produced.
                                qRCodeBAL.DeleteQRCode(QRCodeWith, gMaestraInfo.ID);
                            }
                        }
                    }
                    // The templates are released once all rows are done.
                    eBookReciboReport.Close();
                    eBookReciboReport.Dispose();
                    eBookReciboReport = null;
                    eBookFacturaReport.Close();
                    eBookFacturaReport.Dispose();
                    eBookFacturaReport = null;
                    if (!string.IsNullOrEmpty(errorSaved))
                    {
                        throw new Exception(errorSaved);
                    }
                    success = true;
                }
            }
            catch (Exception error)
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = error.Message });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });
                if (success)
                {
                    callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_MSB", MssgGral = "Información", MssgDet = "Archivos descargados correctamente." });
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components created with this container; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarButtonItem VerXMLButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// The grid whose view FacturasGridView is read by the checkbox selector and exported by
        /// the Excel and preview actions.
        /// </summary>
        private DevExpress.XtraGrid.GridControl FacturasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView FacturasGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarButtonItem VerPDFButton;
        private DevExpress.XtraBars.BarButtonItem ExportarXMLButton;
        private DevExpress.XtraBars.BarButtonItem ExportarPDFButton;
        private DevExpress.XtraBars.BarButtonItem ExportarExcelButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraBars.BarSubItem ExportarBarSub;
        private DevExpress.XtraBars.BarSubItem VizualizarBarSub;
        /// <summary>
        /// Its design-time text is replaced in Load with the RFC, business name and date range.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem RangoLabel;
        private DevExpress.XtraBars.BarButtonItem VistaPreviaButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn RFCGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RSGridColumn;

        /// <summary>
        /// Disposes the component container only when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with a Ver submenu (PDF, XML), an Exportar submenu (PDF, XML, Excel)
        /// and Vista previa, wires their click handlers and the Load and Shown events, and binds
        /// the grid columns by field name. Those field names must match the columns of the table
        /// from GetFacturasEventos. FECHATIMBRADO and TOTAL are defined but not made visible,
        /// although TOTAL still has a sum summary.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoicesForm));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.VizualizarBarSub = new DevExpress.XtraBars.BarSubItem();
            this.VerPDFButton = new DevExpress.XtraBars.BarButtonItem();
            this.VerXMLButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportarBarSub = new DevExpress.XtraBars.BarSubItem();
            this.ExportarPDFButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportarXMLButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportarExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.VistaPreviaButton = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.FacturasGridControl = new DevExpress.XtraGrid.GridControl();
            this.FacturasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RFCGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RSGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.RangoLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FacturasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacturasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RangoLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.VerXMLButton,
            this.VerPDFButton,
            this.ExportarXMLButton,
            this.ExportarPDFButton,
            this.ExportarExcelButton,
            this.ExportarBarSub,
            this.VizualizarBarSub,
            this.VistaPreviaButton});
            this.RibbonControl.MaxItemId = 19;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(800, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(800, 289);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Inicio";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.VizualizarBarSub);
            this.ribbonPageGroup1.ItemLinks.Add(this.ExportarBarSub);
            this.ribbonPageGroup1.ItemLinks.Add(this.VistaPreviaButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // VizualizarBarSub
            // 
            this.VizualizarBarSub.Caption = "Ver";
            this.VizualizarBarSub.Id = 17;
            this.VizualizarBarSub.ImageOptions.DisabledSvgImageSize = new System.Drawing.Size(64, 64);
            this.VizualizarBarSub.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("VizualizarBarSub.ImageOptions.Image")));
            this.VizualizarBarSub.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("VizualizarBarSub.ImageOptions.LargeImage")));
            this.VizualizarBarSub.ImageOptions.SvgImageSize = new System.Drawing.Size(64, 64);
            this.VizualizarBarSub.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.VerPDFButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.VerXMLButton)});
            this.VizualizarBarSub.Name = "VizualizarBarSub";
            // 
            // VerPDFButton
            // 
            this.VerPDFButton.Caption = "Ver PDF";
            this.VerPDFButton.Id = 11;
            this.VerPDFButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("VerPDFButton.ImageOptions.SvgImage")));
            this.VerPDFButton.Name = "VerPDFButton";
            this.VerPDFButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerPDFButton_ItemClick);
            // 
            // VerXMLButton
            // 
            this.VerXMLButton.Caption = "Ver XML";
            this.VerXMLButton.Id = 10;
            this.VerXMLButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("VerXMLButton.ImageOptions.SvgImage")));
            this.VerXMLButton.Name = "VerXMLButton";
            this.VerXMLButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerXMLButton_ItemClick);
            // 
            // ExportarBarSub
            // 
            this.ExportarBarSub.Caption = "Exportar";
            this.ExportarBarSub.Id = 16;
            this.ExportarBarSub.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ExportarBarSub.ImageOptions.SvgImage")));
            this.ExportarBarSub.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportarPDFButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportarXMLButton),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.ExportarExcelButton, false)});
            this.ExportarBarSub.Name = "ExportarBarSub";
            // 
            // ExportarPDFButton
            // 
            this.ExportarPDFButton.Caption = "PDF";
            this.ExportarPDFButton.Id = 13;
            this.ExportarPDFButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ExportarPDFButton.ImageOptions.SvgImage")));
            this.ExportarPDFButton.Name = "ExportarPDFButton";
            this.ExportarPDFButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarPDFButton_ItemClick);
            // 
            // ExportarXMLButton
            // 
            this.ExportarXMLButton.Caption = "XML";
            this.ExportarXMLButton.Id = 12;
            this.ExportarXMLButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ExportarXMLButton.ImageOptions.SvgImage")));
            this.ExportarXMLButton.Name = "ExportarXMLButton";
            this.ExportarXMLButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarXMLButton_ItemClick);
            // 
            // ExportarExcelButton
            // 
            this.ExportarExcelButton.Caption = "Excel";
            this.ExportarExcelButton.Id = 14;
            this.ExportarExcelButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ExportarExcelButton.ImageOptions.SvgImage")));
            this.ExportarExcelButton.Name = "ExportarExcelButton";
            this.ExportarExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarExcelButton_ItemClick);
            // 
            // VistaPreviaButton
            // 
            this.VistaPreviaButton.Caption = "Vista previa";
            this.VistaPreviaButton.Id = 18;
            this.VistaPreviaButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("VistaPreviaButton.ImageOptions.SvgImage")));
            this.VistaPreviaButton.Name = "VistaPreviaButton";
            this.VistaPreviaButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VistaPreviaButton_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.FacturasGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 289);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // FacturasGridControl
            // 
            this.FacturasGridControl.Location = new System.Drawing.Point(2, 15);
            this.FacturasGridControl.MainView = this.FacturasGridView;
            this.FacturasGridControl.MenuManager = this.RibbonControl;
            this.FacturasGridControl.Name = "FacturasGridControl";
            this.FacturasGridControl.Size = new System.Drawing.Size(796, 272);
            this.FacturasGridControl.TabIndex = 4;
            this.FacturasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FacturasGridView});
            // 
            // FacturasGridView
            // 
            this.FacturasGridView.Appearance.FooterPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.FacturasGridView.Appearance.FooterPanel.Options.UseFont = true;
            this.FacturasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.RFCGridColumn,
            this.RSGridColumn,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn11,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn8,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn10,
            this.gridColumn9});
            this.FacturasGridView.GridControl = this.FacturasGridControl;
            this.FacturasGridView.Name = "FacturasGridView";
            this.FacturasGridView.OptionsBehavior.Editable = false;
            this.FacturasGridView.OptionsView.ShowFooter = true;
            this.FacturasGridView.OptionsView.ShowGroupPanel = false;
            // 
            // RFCGridColumn
            // 
            this.RFCGridColumn.Caption = "RFC";
            this.RFCGridColumn.FieldName = "RFC";
            this.RFCGridColumn.Name = "RFCGridColumn";
            this.RFCGridColumn.Visible = true;
            this.RFCGridColumn.VisibleIndex = 0;
            // 
            // RSGridColumn
            // 
            this.RSGridColumn.Caption = "Razón social";
            this.RSGridColumn.FieldName = "RAZONSOCIAL";
            this.RSGridColumn.Name = "RSGridColumn";
            this.RSGridColumn.Visible = true;
            this.RSGridColumn.VisibleIndex = 1;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "UUID";
            this.gridColumn1.FieldName = "UUID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Serie";
            this.gridColumn2.FieldName = "SERIE";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Folio";
            this.gridColumn3.FieldName = "FOLIO";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tipo de comprobante";
            this.gridColumn11.FieldName = "TIPOCOMPROBANTESAT";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Fecha de facturación";
            this.gridColumn4.FieldName = "FECHAFACTURACION";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Fecha de timbrado";
            this.gridColumn5.FieldName = "FECHATIMBRADO";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Moneda";
            this.gridColumn8.FieldName = "MONEDA";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Sub-total";
            this.gridColumn6.DisplayFormat.FormatString = "c2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "SUBTOTAL";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SUBTOTAL", "{0:c2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 8;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "IVA";
            this.gridColumn7.DisplayFormat.FormatString = "c2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "IVA";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IVA", "{0:c2}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 9;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Total";
            this.gridColumn10.DisplayFormat.FormatString = "c2";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "TOTAL";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TOTAL", "{0:c2}")});
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Total MXN";
            this.gridColumn9.DisplayFormat.FormatString = "c2";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "TOTALMXN";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TOTALMXN", "{0:c2}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 10;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.RangoLabel});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 289);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.FacturasGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 13);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(800, 276);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // RangoLabel
            // 
            this.RangoLabel.AllowHotTrack = false;
            this.RangoLabel.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.RangoLabel.AppearanceItemCaption.Options.UseFont = true;
            this.RangoLabel.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RangoLabel.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.RangoLabel.Location = new System.Drawing.Point(0, 0);
            this.RangoLabel.Name = "RangoLabel";
            this.RangoLabel.OptionsPrint.AppearanceItem.Options.UseTextOptions = true;
            this.RangoLabel.OptionsPrint.AppearanceItem.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RangoLabel.OptionsPrint.AppearanceItemControl.Options.UseTextOptions = true;
            this.RangoLabel.OptionsPrint.AppearanceItemControl.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RangoLabel.OptionsPrint.AppearanceItemText.Options.UseTextOptions = true;
            this.RangoLabel.OptionsPrint.AppearanceItemText.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RangoLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.RangoLabel.Size = new System.Drawing.Size(800, 13);
            this.RangoLabel.Text = "Rango de fechas";
            this.RangoLabel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.RangoLabel.TextSize = new System.Drawing.Size(93, 13);
            // 
            // InvoicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xLNP220010.IconOptions.Icon")));
            this.Name = "xLNP220010";
            this.Text = "Facturas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.InvoicesForm_Load);
            this.Shown += new System.EventHandler(this.InvoicesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FacturasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacturasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RangoLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
