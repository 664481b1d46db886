/*
 * Shows risk data for the clients or suppliers of the chosen origin, in four linked grids.
 * Changing the origin runs LoadDataGeneral on a worker. That method fills a per-risk summary and a
 * per-RFC list, and keeps the raw rows in DtGeneralData. Picking an RFC shows its events from
 * those rows. Picking an event, or double-clicking an RFC cell, loads an invoice summary. Picking
 * a summary row opens the invoices for that month. Workers never set controls: they send step
 * codes through callBack, and Callback_GralCallBack binds grids and toggles controls. Load must
 * create the services and callback before Shown sets the origin that starts the first query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Download;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Eventos;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Funciones;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.PROCNASA.BackgroundTask;
using LORVAVEX.PROCNASA.Controls;
using LORVAVEX.PROCNASA.GLOBAL;

namespace BlackListsNET.Forms.Eventos
{
    /// <summary>
    /// Inherited members used below, such as RibbonControl, FormNameBarStaticItem and
    /// bEnableEvents, are not declared in this class and come from the base form.
    /// </summary>
    public class EventsForm : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        // busines
        CLS_DowloadBAL DowloadBAL;
        /// <summary>
        /// Created in EventsForm_Load and used both on the UI thread and inside Task.Run workers,
        /// so it must exist before any origin is chosen.
        /// </summary>
        CLS_Eventos_BAL eventosBAL;

        // splash
        CTRL_LoadingSplash splash;
        /// <summary>
        /// The one channel through which worker methods report progress, data and errors;
        /// Callback_GralCallBack is attached to it in EventsForm_Load.
        /// </summary>
        CLS_BackgroundCallBack callBack;

        // Variables
        CLS_Enums_Info.OriginType origen;
        /// <summary>
        /// Set only by the origin combo; the button handlers refuse to run unless it is Clients or
        /// Suppliers.
        /// </summary>
        string RFC;
        /// <summary>
        /// Business name of the selected RFC, passed on to InvoicesForm.
        /// </summary>
        string RS;
        /// <summary>
        /// True when the selected row's SAT count is above zero; chooses between the events path
        /// and the summary-only path.
        /// </summary>
        bool IsSat;
        /// <summary>
        /// Text dates taken from a grid row before parsing into fi and ff.
        /// </summary>
        string FI_Formato; string FF_Formato;
        /// <summary>
        /// Date range read by LoadDataSummary; callers must set both before starting that worker,
        /// because the worker reads the fields, not parameters.
        /// </summary>
        DateTime fi; DateTime ff;
        /// <summary>
        /// Raw rows from GetGeneralSummary, several per RFC (one per event), kept so event lookups
        /// by RFC need no new query.
        /// </summary>
        DataTable DtGeneralData;
        /// <summary>
        /// Set by double-clicking an RFC cell, consumed by EventosButton_ItemClick, and reset in
        /// LoadDataSummaryGeneralByRFC's finally block.
        /// </summary>
        bool LoadGeneralSummaryByRfc;

        // Controles
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.NumericRangeControlClient numericRangeControlClient1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl EventosGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView EventosGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.GridControl RFCsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView RFCsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Layout item of the events grid; hidden for non-SAT RFCs and shown again on the next
        /// selection.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem EventosGridLC;
        private DevExpress.XtraBars.BarButtonItem EventosButton;
        private DevExpress.XtraBars.BarButtonItem ResumenFacturasButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.GridControl ResumenFacturasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ResumenFacturasGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem FacturasButton;
        private DevExpress.XtraGrid.GridControl ResumenGeneralGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ResumenGeneralGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RiesgoImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RiesgoEventoImageComboBox;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RiesgoResumenImageComboBox;
        /// <summary>
        /// Its items must stay "Clientes" and "Proveedores", because the change handler maps the
        /// text to the origin.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit OrigenComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarButtonItem InfoButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit OrigenRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        /// <summary>
        /// Holds the notice shown instead of the events grid for non-SAT RFCs.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelGridEvento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #region Constructor
        public EventsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Consulta datos

        /// <summary>
        /// Runs once from Shown, before the first query, creating any of the three stored
        /// procedures the queries need that are missing; existing ones are left untouched.
        /// </summary>
        private void CreateResources()
        {
            Funciones funciones = new Funciones();

            // Stored procedure 
            if (!funciones.VerifyIfStoredExists("SP_GetInvoicesSummary", CONFIG.SystemConnectionString))
            {
                eventosBAL.CreateProcedureSP_GetInvoicesSummary();
            }

            if (!funciones.VerifyIfStoredExists("SP_GetFacturasEventos", CONFIG.SystemConnectionString))
            {
                eventosBAL.CreateProcedureSP_GetFacturasEventos();
            }

            if (!funciones.VerifyIfStoredExists("SP_GetGeneralSummary", CONFIG.SystemConnectionString))
            {
                eventosBAL.CreateProcedureSP_GetGeneralSummary();
            }
        }

        /// <summary>
        /// Runs on a worker thread and delivers two tables through callBack. The first has one row
        /// per risk level 0–4 with its RFC count, invoice count and net amount. The second has one
        /// row per RFC with its worst risk. Controls are disabled first; the finally block always
        /// hides the splash and enables them again, whether the query failed or not.
        /// </summary>
        private void LoadDataGeneral()
        {
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWLOADING",
                    MssgGral = "Espere por favor...",
                    MssgDet = "Calculando resumen general..."
                });

                // A null result is tolerated: both tables are still built, holding only the
                // zero-filled risk rows.
                DataTable dt1 = eventosBAL.GetGeneralSummary(origen);
                DtGeneralData = dt1;

                DataTable dt2 = new DataTable();
                dt2.Columns.Add(new DataColumn("Riesgo", typeof(int)));
                dt2.Columns.Add(new DataColumn("TotalFacturas", typeof(int)));
                dt2.Columns.Add(new DataColumn("TotalRFCS", typeof(int)));
                dt2.Columns.Add(new DataColumn("MontoRiesgo", typeof(decimal)));

                // The key on Riesgo lets Rows.Find below look up a level directly.
                DataColumn[] keys1 = new DataColumn[1];
                keys1[0] = dt2.Columns["Riesgo"];
                dt2.PrimaryKey = keys1;

                if (dt1 != null)
                {
                    #region Resumen general

                    // Groups the raw rows by risk level to total each level across all RFCs.
                    var GrupByData1 = dt1.AsEnumerable().GroupBy(r => r.Field<int>("RIESGO"))
                        .Select(g => new { riesgo = g.Key, items = g.ToList() });

                    foreach (var itm in GrupByData1)
                    {
                        DataRow rowR = dt2.NewRow();
                        rowR["Riesgo"] = itm.riesgo;
                        // Example for one level with rows (RFC A, 5 invoices, Monto 1000, shared
                        // 200), (RFC A, 3, 500, 0) and (RFC B, 2, 300, 100). TotalFacturas is 10.
                        // TotalRFCS is 2 distinct RFCs. MontoRiesgo is 1800 − 300 = 1500.
                        rowR["TotalFacturas"] = itm.items.Sum(x => x.Field<int>("TotalFacturasFC"));
                        rowR["TotalRFCS"] = itm.items.GroupBy(x => x.Field<string>("RFC")).Count();
                        rowR["MontoRiesgo"] = Convert.ToDouble(itm.items.Sum(x => x.Field<Double>("Monto")) - itm.items.Sum(x => x.Field<Double>("MontoCompartido")));
                        dt2.Rows.Add(rowR);
                    }

                    #endregion
                }

                // Adds zero rows for any of levels 1–4 without data, so the summary always lists
                // each of them; level 0 is added separately below.
                for (int i = 1; i <= 4; i++)
                {
                    if (dt2.Rows.Find(i) == null)
                    {
                        DataRow rowR = dt2.NewRow();
                        rowR["Riesgo"] = i;
                        rowR["TotalFacturas"] = 0;
                        rowR["TotalRFCS"] = 0;
                        rowR["MontoRiesgo"] = 0;
                        dt2.Rows.Add(rowR);
                    }
                }

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWLOADING",
                    MssgGral = "Espere por favor...",
                    MssgDet = "Buscando RFCS..."
                });

                // Per-RFC table bound to the RFC grid; one row per distinct RFC in the raw data.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("RFC", typeof(string)));
                dt.Columns.Add(new DataColumn("RAZONSOCIAL", typeof(string)));
                dt.Columns.Add(new DataColumn("EVENTO", typeof(string)));
                dt.Columns.Add(new DataColumn("RIESGO", typeof(int)));
                dt.Columns.Add(new DataColumn("MontoRiesgo", typeof(decimal)));
                dt.Columns.Add(new DataColumn("SAT", typeof(int)));
                dt.Columns.Add(new DataColumn("DOF", typeof(int)));
                dt.Columns.Add(new DataColumn("NOTIFICACIONES", typeof(int)));

                if (dt1 != null)
                {
                    #region Rfcs

                    // Groups the raw rows by RFC so each RFC collapses to a single display row.
                    var GrupByData = dt1.AsEnumerable().GroupBy(r => r.Field<string>("RFC"))
                        .Select(g => new { rfc = g.Key, items = g.ToList() });

                    foreach (var itm in GrupByData)
                    {
                        string rfc = itm.items[0].Field<string>("RFC");
                        string rs = itm.items[0].Field<string>("RazonSocial");
                        string evento = "";
                        int riesgo = 0;
                        double monto_en_riesgo = 0;

                        // With one event, its risk, event and net amount (Monto − MontoCompartido)
                        // are used as they are, whatever the level.
                        if (itm.items.Count == 1)
                        {
                            evento = itm.items[0].Field<string>("EVENTO");
                            riesgo = itm.items[0].Field<int>("RIESGO");
                            monto_en_riesgo = itm.items[0].Field<Double>("Monto") - itm.items[0].Field<Double>("MontoCompartido");
                        }
                        else
                        {
                            // With several events the worst level wins. The event shown is the one
                            // with the largest Monto at that level. The amount counts only rows at
                            // levels 3 and 4. Example rows (2, 900, 0), (4, 400, 50), (4, 700,
                            // 100), (3, 200, 0): risk 4, the event of the 700 row, amount 1300 −
                            // 150 = 1150.
                            riesgo = itm.items.Max(x => x.Field<int>("RIESGO"));
                            evento = itm.items.AsEnumerable().Where(r => r.Field<int>("RIESGO") == riesgo).
                                OrderByDescending(x => x.Field<Double>("Monto")).First()?.Field<string>("EVENTO");

                            var rowsResult = itm.items.AsEnumerable().Where(r => r.Field<int>("RIESGO") == 4 || r.Field<int>("RIESGO") == 3);
                            monto_en_riesgo = 0;

                            if (rowsResult != null && rowsResult.Count() > 0)
                            {
                                monto_en_riesgo = rowsResult.Sum(x => x.Field<Double>("Monto")) - rowsResult.Sum(x => x.Field<Double>("MontoCompartido"));
                            }

                        }

                        DataRow row = dt.NewRow();
                        row["RFC"] = rfc;
                        row["RAZONSOCIAL"] = rs;
                        row["EVENTO"] = evento;
                        row["RIESGO"] = riesgo;
                        row["MontoRiesgo"] = monto_en_riesgo;

                        // SAT, DOF and NOTIFICACIONES come from the first raw row of the RFC only.
                        row["SAT"] = itm.items[0].Field<int>("SAT");
                        row["DOF"] = itm.items[0].Field<int>("DOF");
                        row["NOTIFICACIONES"] = itm.items[0].Field<int>("NOTIFICACIONES");

                        dt.Rows.Add(row);
                    }

                    #endregion
                }

                // Number of distinct RFCs with risk rows; since dt has one row per RFC this equals
                // its row count.
                int rfcs = dt.AsEnumerable().GroupBy(r => r.Field<string>("RFC")).Select(g => new
                {
                    rfc = g.Key,
                    items = g.ToList()
                }).Count();

                // Total RFCs of the origin, used to derive the level-0 row.
                int totalRfcs = eventosBAL.GeTotalSuppliersOrClientsRFCS(origen);

                DataRow row2 = dt2.NewRow();
                row2["Riesgo"] = 0;
                row2["TotalFacturas"] = 0;
                // Level 0 counts RFCs without any risk row, e.g. 120 total and 35 listed give 85.
                row2["TotalRFCS"] = totalRfcs - rfcs;
                row2["MontoRiesgo"] = 0;
                dt2.Rows.Add(row2);

                // Orders the summary 4, 3, 2, 1, 0; the table always holds at least the five level
                // rows, so CopyToDataTable has rows to copy.
                dt2 = dt2.Select().OrderByDescending(x => x.Field<int>("RIESGO")).CopyToDataTable();

                // CopyToDataTable throws on an empty sequence, so an empty RFC table is sent as it
                // is.
                if (dt.Rows.Count > 0)
                {
                    dt = dt.Select().OrderByDescending(x => x.Field<int>("RIESGO")).CopyToDataTable();
                }

                // The summary is sent first because its handler also clears the event and
                // invoice-summary grids left over from the previous origin.
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOADDATA_GENERAL_SUMMARY",
                    TableValue = dt2
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOADDATA_RFCS",
                    TableValue = dt
                });
            }
            catch (Exception ex)
            {
                // Errors are shown as a message rather than rethrown, so the awaiting UI handler
                // continues normally.
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWERROR",
                    MssgError = ex.Message
                });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDELOADING",
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true
                });
            }
        }

        /// <summary>
        /// Worker that loads the month-by-month invoice summary for RFC between fi and ff; the
        /// callers set those fields just before starting it.
        /// </summary>
        private void LoadDataSummary()
        {
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWLOADING",
                    MssgGral = "Espere por favor...",
                    MssgDet = "Generando resuman de facturas..."
                });

                DataTable dt = eventosBAL.GetInvoicesSummary(origen, RFC, fi, ff);

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOADDATA_SUMMARY",
                    TableValue = dt
                });
            }
            catch (Exception ex)
            {

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWERROR",
                    MssgError = ex.Message
                });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDELOADING",
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true
                });
            }
        }

        /// <summary>
        /// Worker that fetches the invoices of one event and hands them back, with the target file
        /// path in StrValue, so the UI handler can write and open the spreadsheet.
        /// </summary>
        private void LoadDataInvoice(string savePath, DateTime fi, DateTime ff)
        {
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWLOADING",
                    MssgGral = "Espere por favor...",
                    MssgDet = "Obteniendo facturas..."
                });

                DataTable dt = eventosBAL.GetFacturasEventos(origen, RFC, fi, ff);

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOADDATA_INVOCE",
                    TableValue = dt,
                    StrValue = savePath
                });
            }
            catch (Exception ex)
            {

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWERROR",
                    MssgError = ex.Message
                });
            }
            finally
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDELOADING",
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true
                });
            }
        }

        /// <summary>
        /// Worker that turns each event row into a "yyyy-MM-dd|yyyy-MM-dd" range and asks for one
        /// invoice summary covering all ranges of the RFC. Rows are read in table order. An event's
        /// open end is filled from the following row, so that row's start date must be present.
        /// </summary>
        private void LoadDataSummaryGeneralByRFC(DataTable dtEvents, string RFC)
        {
            try
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWLOADING",
                    MssgGral = "Espere por favor...",
                    MssgDet = "Generando resumen de facturas del RFC: " + RFC + "..."
                });

                int rows = dtEvents.Rows.Count;
                List<string> rangeDates = new List<string>();

                for (int i = 0; i < rows; i++)
                {
                    DateTime FI = Convert.ToDateTime(dtEvents.Rows[i]["FECHAINICIALFORMATO"]);
                    // A DBNull end date becomes DateTime.MinValue, which the checks below treat as
                    // "open".
                    DateTime FF = dtEvents.Rows[i]["FECHAFINALFORMATO"] == System.DBNull.Value
                        ? DateTime.MinValue
                        : Convert.ToDateTime(dtEvents.Rows[i]["FECHAFINALFORMATO"]);
                    int num_evento = Convert.ToInt32(dtEvents.Rows[i]["NumEvento"]);

                    // When NumEvento equals the row count, this is the last event: an open end
                    // runs to now.
                    if (rows == num_evento)
                    {
                        if (FF == DateTime.MinValue)
                        {
                            FF = DateTime.Now;
                        }
                    }
                    else if (FF == DateTime.MinValue || FF.Date == DateTime.Now.Date)
                    {
                        FF = Convert.ToDateTime(dtEvents.Rows[i + 1]["FECHAINICIALFORMATO"]).AddDays(-1);
                    }

                    rangeDates.Add(FI.ToString("yyyy-MM-dd") + "|" + FF.ToString("yyyy-MM-dd"));
                }

                DataTable dt = eventosBAL.GetInvoicesSummary(origen, RFC, rangeDates);
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOADDATA_SUMMARY",
                    TableValue = dt
                });
            }
            catch (Exception ex)
            {
                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWERROR",
                    MssgError = ex.Message
                });
            }
            finally
            {
                // Cleared even on failure, so the next EventosButton click does not reload the
                // summary unless an RFC cell is double-clicked again.
                LoadGeneralSummaryByRfc = false;

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDELOADING",
                });

                callBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true
                });
            }
        }

        /// <summary>
        /// Called only through the ENABLEDCTRS step, so workers can lock the form while they run.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            OrigenComboBoxEdit.Enabled = value;
            RibbonControl.Enabled = value;
            ResumenGeneralGridControl.Enabled = value;
            RFCsGridControl.Enabled = value;
            EventosGridControl.Enabled = value;
            ResumenFacturasGridControl.Enabled = value;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Creates the splash, services and callback that every later handler uses; an error here
        /// is only shown, and the form stays open.
        /// </summary>
        private void EventsForm_Load(object sender, EventArgs e)
        {
            try
            {
                #region Configuracion inicial de botones

                // Shows the form's Name, which InitializeComponent sets, in the status bar item.
                FormNameBarStaticItem.Caption = this.Name;
                splash = new CTRL_LoadingSplash(this);
                DowloadBAL = new CLS_DowloadBAL();
                eventosBAL = new CLS_Eventos_BAL();

                callBack = new CLS_BackgroundCallBack();
                callBack.GralCallBack += Callback_GralCallBack;

                #endregion
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the prerequisite, prepares the database and then picks the default origin.
        /// Setting EditValue last fires the change handler, so the first load runs only after the
        /// procedures exist.
        /// </summary>
        private void EventsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Without the required module every control stays disabled and no origin is set,
                // so no query ever runs.
                if (!eventosBAL.ExistGComprobanteSAT)
                {
                    EnabledCtrs(false);
                    MessageBox.Show("Se requiere tener instalado el módulo de AuditaNET.", "Información",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                CreateResources();
                // Run against the system connection before any query.
                DowloadBAL.UpdateFormatDates(CONFIG.SystemConnectionString);
                OrigenComboBoxEdit.EditValue = "Proveedores";
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Loads everything for the chosen origin. The await keeps the UI responsive while
        /// LoadDataGeneral runs. Once it finishes, the first RFC is selected and its events are
        /// shown.
        /// </summary>
        private async void OrigenComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {

            try
            {
                ComboBoxEdit cb = (sender as ComboBoxEdit);
                string origenStr = cb.EditValue?.ToString();

                // Clearing the combo leaves the current data in place.
                if (string.IsNullOrWhiteSpace(origenStr))
                {
                    return;
                }

                // Any text other than "Clientes", ignoring case, maps to suppliers.
                origen = origenStr.Equals("Clientes", StringComparison.OrdinalIgnoreCase)
                    ? CLS_Enums_Info.OriginType.Clients
                    : CLS_Enums_Info.OriginType.Suppliers;

                RFCsGridView.ViewCaption = cb.EditValue.ToString();
                // Awaited so the row check below runs only after the worker has finished.
                await Task.Run(() => LoadDataGeneral());

                if (RFCsGridView.DataRowCount > 0)
                {
                    RFCsGridView.SelectRow(0);
                    EventosButton.PerformClick();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows what is available for the focused RFC. SAT RFCs get their events from
        /// DtGeneralData, plus the full summary when the RFC cell was double-clicked. Other RFCs
        /// get a notice and a summary over a fixed start date up to the RFC's final date.
        /// </summary>
        private void EventosButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var row = RFCsGridView.GetFocusedDataRow();

                if (row == null || string.IsNullOrWhiteSpace(row["RFC"].ToString()))
                {
                    MessageBox.Show("Seleccione un RFC", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                RFC = row["RFC"].ToString();
                RS = row["RAZONSOCIAL"].ToString();
                IsSat = Convert.ToInt32(row["SAT"]) > 0;

                // Resets caption, notice and grid visibility before branching, so a previous
                // non-SAT selection does not leave the events grid hidden.
                ResumenFacturasGridView.ViewCaption = "Resumen de facturas";
                simpleLabelGridEvento.Text = "";
                simpleLabelGridEvento.Visibility = LayoutVisibility.Never;
                EventosGridLC.Visibility = LayoutVisibility.Always;

                if (!IsSat)
                {
                    LoadGeneralSummaryByRfc = false;
                    simpleLabelGridEvento.Text = "Cuando el origen de los datos es DOF o Notificaciones en lugar de SAT, los eventos no se muestran, aunque el resumen de facturas sí se visualiza correctamente";
                    EventosGridLC.Visibility = LayoutVisibility.Never;
                    simpleLabelGridEvento.Visibility = LayoutVisibility.Always;

                    // Single quotes are doubled so an RFC containing one does not break the Select
                    // filter expression.
                    DataRow[] foundRows = DtGeneralData.Select("RFC = '" + RFC.Replace("'", "''") + "'");

                    // Any failure here, including no matching row, shows the conversion message
                    // and stops before a query starts.
                    try
                    {
                        FI_Formato = "2010-01-01";
                        FF_Formato = foundRows[0]["FECHAFINALFORMATO"].ToString();

                        fi = Convert.ToDateTime(FI_Formato);
                        // An empty final date means the range runs to now.
                        ff = string.IsNullOrWhiteSpace(FF_Formato) ? DateTime.Now : Convert.ToDateTime(FF_Formato);
                    }
                    catch
                    {
                        MessageBox.Show("Error al intentar convertir el rango de fechas", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    ResumenFacturasGridView.ViewCaption = "Resumen de facturas del RFC: " + RFC;
                    ResumenFacturasGridControl.DataSource = null;

                    // Not awaited; LoadDataSummary reads fi and ff from the fields just set.
                    Task.Run(() => LoadDataSummary());

                    return;
                }

                var dtRows = DtGeneralData.Select("RFC = '" + RFC.Replace("'", "''") + "'");

                // An RFC with no raw rows clears the events grid and drops any pending summary
                // request.
                if (dtRows.Length == 0)
                {
                    EventosGridControl.DataSource = null;
                    LoadGeneralSummaryByRfc = false;
                    return;
                }

                EventosGridView.ViewCaption = "Eventos del RFC: " + RFC;
                var dtEvents = dtRows.CopyToDataTable();
                // The sort applies to DefaultView; ToTable below produces the sorted copy that the
                // grid shows.
                dtEvents.DefaultView.Sort = "NumEvento ASC";

                EventosGridControl.DataSource = dtEvents.DefaultView.ToTable();
                ResumenFacturasGridControl.DataSource = null;

                if (LoadGeneralSummaryByRfc)
                {
                    ResumenFacturasGridView.ViewCaption = "Resumen de facturas del RFC: " + RFC;
                    // The unsorted dtEvents table is passed, so the worker reads rows in their
                    // original order.
                    Task.Run(() => LoadDataSummaryGeneralByRFC(dtEvents, RFC));
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the invoice summary for the focused event's own date range. The origin, RFC and
        /// event are checked first, each with its own message.
        /// </summary>
        private void ResumenFacturasButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (origen != CLS_Enums_Info.OriginType.Clients && origen != CLS_Enums_Info.OriginType.Suppliers)
                {
                    MessageBox.Show("Seleccione el origen", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (string.IsNullOrWhiteSpace(RFC))
                {
                    MessageBox.Show("Seleccione un RFC", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var row = EventosGridView.GetFocusedDataRow();

                if (row == null)
                {
                    MessageBox.Show("Seleccione un evento", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (string.IsNullOrWhiteSpace(row["FECHAINICIALFORMATO"].ToString()))
                {
                    MessageBox.Show("No se encontro la fecha inicial del evento", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                FI_Formato = row["FECHAINICIALFORMATO"].ToString();
                FF_Formato = row["FECHAFINALFORMATO"].ToString();

                try
                {
                    fi = Convert.ToDateTime(FI_Formato);
                    // An event without an end date is treated as still open and runs to now.
                    ff = string.IsNullOrWhiteSpace(FF_Formato) ? DateTime.Now : Convert.ToDateTime(FF_Formato);
                }
                catch
                {
                    MessageBox.Show("Error al intentar convertir el rango de fechas", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int numEvento = Convert.ToInt32(row["NumEvento"]);
                ResumenFacturasGridView.ViewCaption = $"Resumen de facturas del RFC: {RFC} (Evento {numEvento})";
                Task.Run(() => LoadDataSummary());
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the invoice list for the focused summary row. The range is FI..FF when present,
        /// otherwise the whole calendar month from Anio and Mes.
        /// </summary>
        private void FacturasButton_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            try
            {

                if (origen != CLS_Enums_Info.OriginType.Clients && origen != CLS_Enums_Info.OriginType.Suppliers)
                {
                    MessageBox.Show("Seleccione el origen", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (string.IsNullOrWhiteSpace(RFC))
                {
                    MessageBox.Show("Seleccione un RFC", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var row = ResumenFacturasGridView.GetFocusedDataRow();

                if (row == null)
                {
                    MessageBox.Show("Seleccione el resumen que desea visualizar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                try
                {
                    string mes = row["Mes"].ToString();
                    string año = row["Anio"].ToString();
                    string FI = row["FI"].ToString();
                    string FF = row["FF"].ToString();
                    // Mes holds a full Spanish month name, e.g. "marzo" gives 3.
                    int mes2 = DateTime.ParseExact(mes, "MMMM", new System.Globalization.CultureInfo("es-ES", false)).Month;

                    DateTime fi2 = string.IsNullOrWhiteSpace(FI) ? new DateTime(Convert.ToInt32(año), mes2, 1) : Convert.ToDateTime(FI);
                    // Without FF the end is the day before the next month's first day, e.g. month
                    // 3 ends on day 31.
                    DateTime ff2 = !string.IsNullOrWhiteSpace(FF) ? Convert.ToDateTime(FF) : new DateTime(Convert.ToInt32(año), mes2, 1).AddMonths(1).AddDays(-1);

                    InvoicesForm invoicesForm = new InvoicesForm() { Origen = origen, RFC = RFC, BusinessName = RS, StartDate = fi2, EndDate = ff2 };
                    // Modal, then disposed right away, since the form is created per click.
                    invoicesForm.ShowDialog();
                    invoicesForm.Dispose();
                }
                catch { throw new Exception("Error al intentar convertir el rango de fechas"); }
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a risk row filters the RFC grid to that level; the filter goes through
        /// ActiveFilter, so it stays in place until the user clears it.
        /// </summary>
        private void ResumenGeneralGridControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var drSelectColumn = ResumenGeneralGridView.GetFocusedDataRow();

                if (drSelectColumn == null)
                {
                    return;
                }

                var rfcsGridView = RFCsGridView;
                var rFCsGridViewClumn = rfcsGridView.Columns.ColumnByFieldName("RIESGO");
                // The summary column is named Riesgo; DataRow lookups ignore case by default, so
                // "RIESGO" finds it.
                int riesgo = Convert.ToInt32(drSelectColumn["RIESGO"]);
                var criteria = new DevExpress.XtraGrid.Columns.ColumnFilterInfo($"[RIESGO] = {riesgo}");

                rfcsGridView.ActiveFilter.Add(rFCsGridViewClumn, criteria);
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A double-click on the RFC cell also requests the per-event summary; a double-click
        /// anywhere else only shows the events.
        /// </summary>
        private void RFCsGridView_DoubleClick(object sender, EventArgs e)
        {
            var eMouse = e as DevExpress.Utils.DXMouseEventArgs;
            var info = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(eMouse.Location);

            if (info.InRowCell && info.Column.FieldName == "RFC")
            {
                LoadGeneralSummaryByRfc = true;
            }

            EventosButton.PerformClick();
        }

        /// <summary>
        /// Double-clicking an event loads its invoice summary, as the ribbon button does.
        /// </summary>
        private void EventosGridControl_DoubleClick(object sender, EventArgs e)
        {
            ResumenFacturasButton.PerformClick();
        }

        /// <summary>
        /// Double-clicking a summary row opens its invoices, as the ribbon button does.
        /// </summary>
        private void ResumenFacturasGridControl_DoubleClick(object sender, EventArgs e)
        {
            FacturasButton.PerformClick();
        }
        /// <summary>
        /// Colours the risk cells of the summary grid for levels 4 to 1; other values keep the
        /// default look. The caption test ignores case, so "Riesgo" matches.
        /// </summary>
        private void ResumenGeneralGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
            {
                return;
            }

            if (e.Column.Caption.Equals("RIESGO", StringComparison.OrdinalIgnoreCase))
            {
                var value = e.CellValue?.ToString();

                switch (value)
                {
                    case "4":
                        e.Appearance.BackColor = Color.FromArgb(255, 199, 206);
                        e.Appearance.ForeColor = Color.FromArgb(156, 0, 6);
                        break;
                    case "3":
                        e.Appearance.BackColor = Color.FromArgb(255, 217, 102);
                        e.Appearance.ForeColor = Color.FromArgb(156, 120, 0);
                        break;
                    case "2":
                        e.Appearance.BackColor = Color.FromArgb(255, 242, 204);
                        e.Appearance.ForeColor = Color.FromArgb(156, 87, 0);
                        break;
                    case "1":
                        e.Appearance.BackColor = Color.FromArgb(201, 201, 201);
                        break;
                }
            }
        }

        /// <summary>
        /// Same colouring for the RFC grid; both lists must stay in step so a level looks alike in
        /// every grid.
        /// </summary>
        private void RFCsGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
            {
                return;
            }

            if (e.Column.Caption.Equals("RIESGO", StringComparison.OrdinalIgnoreCase))
            {
                var value = e.CellValue?.ToString();

                switch (value)
                {
                    case "4":
                        e.Appearance.BackColor = Color.FromArgb(255, 199, 206);
                        e.Appearance.ForeColor = Color.FromArgb(156, 0, 6);
                        break;
                    case "3":
                        e.Appearance.BackColor = Color.FromArgb(255, 217, 102);
                        e.Appearance.ForeColor = Color.FromArgb(156, 120, 0);
                        break;
                    case "2":
                        e.Appearance.BackColor = Color.FromArgb(255, 242, 204);
                        e.Appearance.ForeColor = Color.FromArgb(156, 87, 0);
                        break;
                    case "1":
                        e.Appearance.BackColor = Color.FromArgb(201, 201, 201);
                        break;
                }
            }
        }

        /// <summary>
        /// Same colouring for the events grid.
        /// </summary>
        private void EventosGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
            {
                return;
            }

            if (e.Column.Caption.Equals("RIESGO", StringComparison.OrdinalIgnoreCase))
            {
                var value = e.CellValue?.ToString();

                switch (value)
                {
                    case "4":
                        e.Appearance.BackColor = Color.FromArgb(255, 199, 206);
                        e.Appearance.ForeColor = Color.FromArgb(156, 0, 6);
                        break;
                    case "3":
                        e.Appearance.BackColor = Color.FromArgb(255, 217, 102);
                        e.Appearance.ForeColor = Color.FromArgb(156, 120, 0);
                        break;
                    case "2":
                        e.Appearance.BackColor = Color.FromArgb(255, 242, 204);
                        e.Appearance.ForeColor = Color.FromArgb(156, 87, 0);
                        break;
                    case "1":
                        e.Appearance.BackColor = Color.FromArgb(201, 201, 201);
                        break;
                }
            }
        }

        /// <summary>
        /// Takes over drawing for non-indicator cells and paints the export icon near the right
        /// edge. Its 20-pixel area matches the hit zone checked in MouseDown and the tooltip.
        /// </summary>
        private void EventosGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                if (e.Info.IsRowIndicator)
                {
                    return;
                }

                e.Handled = true;
                Image img = DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exporttoxls_16x16.png");

                e.Cache.DrawImage(img, new Rectangle(
                    e.Bounds.X + (EventosGridControl.Width - 20),
                    e.Bounds.Y - 20, img.Width, img.Height));
            }
            catch { }
        }

        /// <summary>
        /// Starts an event export when the caption's top-right 20×20 area is clicked. bEnableEvents
        /// blocks re-entry, and it is also cleared while the splash is up, so clicks during a load
        /// do nothing.
        /// </summary>
        private void EventosGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;

                try
                {
                    var viewInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.Location);

                    if (viewInfo == null || viewInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.ViewCaption)
                    {
                        return;
                    }

                    // The zone is X from Width−20 to Width and Y from 1 to 21, the same zone used
                    // for the tooltip.
                    if (e.Location.X < EventosGridControl.Width - 20 || e.Location.X > EventosGridControl.Width ||
                        e.Location.Y < 1 || e.Location.Y > 21)
                    {
                        return;
                    }

                    DataRow row = EventosGridView.GetFocusedDataRow();

                    if (row == null)
                    {
                        MessageBox.Show("Seleccione el evento que desea exportar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                    folderDlg.ShowDialog();
                    string savePath = folderDlg.SelectedPath;

                    // A cancelled folder dialog leaves SelectedPath empty and ends the export.
                    if (string.IsNullOrEmpty(savePath))
                    {
                        return;
                    }

                    int event_number = Convert.ToInt32(row["NumEvento"]);
                    // E.g. event 2 of RFC ABC gives Facturas_Evento2_ABC_ followed by a
                    // day-month-year-hour-minute-second stamp and .XLSX.
                    savePath = Path.Combine(savePath, $"Facturas_Evento{event_number}_{RFC}_{DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss")}.XLSX");

                    DateTime FI = Convert.ToDateTime(row["FECHAINICIALFORMATO"]);
                    // An open event ends at today's date at midnight here, not at the current
                    // time.
                    DateTime FF = !string.IsNullOrWhiteSpace(row["FECHAFINALFORMATO"]?.ToString()) ?
                        Convert.ToDateTime(row["FECHAFINALFORMATO"]) : DateTime.Now.Date;

                    Task.Run(() => LoadDataInvoice(savePath, FI, FF));
                }
                catch (Exception x)
                {
                    MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }

        /// <summary>
        /// Shows an "Exportar evento" tooltip only while the mouse is over the events caption's
        /// export zone; every other position gets no tooltip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                if (e.SelectedControl != EventosGridControl)
                {
                    return;
                }

                DevExpress.XtraGrid.Views.Grid.GridView view = EventosGridControl.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;

                if (view == null)
                {
                    return;
                }

                DevExpress.Utils.ToolTipControlInfo info = null;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);

                if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.ViewCaption)
                {
                    if (e.ControlMousePosition.X >= EventosGridControl.Width - 20 && e.ControlMousePosition.X <= EventosGridControl.Width
                        && e.ControlMousePosition.Y >= 1 && e.ControlMousePosition.Y <= 21)
                    {
                        // The object id combines hit type and row handle, so the tooltip stays put
                        // while the mouse moves inside the zone.
                        info = new DevExpress.Utils.ToolTipControlInfo(hi.HitTest.ToString() + hi.RowHandle.ToString(), "Exportar evento", "", DevExpress.Utils.ToolTipIconType.Hand);
                    }
                }

                if (info != null)
                {
                    e.Info = info;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the risk legend as a modal dialog.
        /// </summary>
        private void InfoButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                RiskLegendForm frm = new RiskLegendForm();
                frm.ShowDialog();
            }
            catch (Exception x)
            {
                MessageBox.Show("Error:" + x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns worker step codes into UI actions; each code must match a case exactly and unknown
        /// codes are ignored. Errors in a handler are shown rather than thrown back to the sender.
        /// </summary>
        private void Callback_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOWLOADING":
                        // Clearing bEnableEvents while the splash is shown stops new exports from
                        // starting.
                        bEnableEvents = false;
                        splash.Show(e.Response.MssgGral, e.Response.MssgDet);
                        break;
                    case "HIDELOADING":
                        bEnableEvents = true;
                        splash.Hide();
                        break;
                    case "SHOWMSSG":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "SHOWERROR":
                        MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "LOADDATA_GENERAL_SUMMARY":
                        // A new summary clears the invoice-summary and event grids, which belonged
                        // to the previous origin's RFC.
                        ResumenGeneralGridControl.DataSource = e.Response.TableValue;
                        ResumenFacturasGridControl.DataSource = null;
                        EventosGridControl.DataSource = null;
                        break;
                    case "LOADDATA_RFCS":
                        RFCsGridControl.DataSource = e.Response.TableValue;
                        break;
                    case "LOADDATA_EVENTS":
                        EventosGridControl.DataSource = e.Response.TableValue;
                        break;
                    case "LOADDATA_SUMMARY":
                        ResumenFacturasGridControl.DataSource = e.Response.TableValue;
                        break;
                    case "LOADDATA_INVOCE":
                        // Uses a hidden invoice form only to write the spreadsheet, then opens the
                        // file with its default program and closes the form.
                        InvoicesForm invoicesForm = new InvoicesForm() { Origen = origen };
                        invoicesForm.LoadData(e.Response.TableValue);
                        invoicesForm.ExportarExcel(e.Response.StrValue);
                        System.Diagnostics.Process.Start(e.Response.StrValue);
                        invoicesForm.Close();
                        break;
                    case "CANCEL":
                        MessageBox.Show("Proceso cancelado por el usuario.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ENABLEDCTRS":
                        EnabledCtrs(e.Response.BoolValue);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Diseño

        /// <summary>
        /// Standard designer disposal of the components container, then the base form.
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
        /// Designer layout: builds the ribbon, the four grids and the origin combo, and wires the
        /// handlers used above. The invoice summary is grouped by Anio, newest first, with months
        /// ordered by MesNum. The Sum footers under the count and amount columns add up the whole
        /// grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsForm));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.EventosButton = new DevExpress.XtraBars.BarButtonItem();
            this.ResumenFacturasButton = new DevExpress.XtraBars.BarButtonItem();
            this.FacturasButton = new DevExpress.XtraBars.BarButtonItem();
            this.InfoButton = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.numericRangeControlClient1 = new DevExpress.XtraEditors.NumericRangeControlClient();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ResumenGeneralGridControl = new DevExpress.XtraGrid.GridControl();
            this.ResumenGeneralGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RiesgoResumenImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResumenFacturasGridControl = new DevExpress.XtraGrid.GridControl();
            this.ResumenFacturasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventosGridControl = new DevExpress.XtraGrid.GridControl();
            this.EventosGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RiesgoEventoImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.RFCsGridControl = new DevExpress.XtraGrid.GridControl();
            this.RFCsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RiesgoImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OrigenRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OrigenComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EventosGridLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelGridEvento = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGeneralGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGeneralGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoResumenImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenFacturasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenFacturasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoEventoImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFCsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFCsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrigenRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrigenComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelGridEvento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.EventosButton,
            this.ResumenFacturasButton,
            this.FacturasButton,
            this.InfoButton});
            this.RibbonControl.MaxItemId = 15;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(874, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(874, 362);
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
            this.ribbonPageGroup1.ItemLinks.Add(this.EventosButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.ResumenFacturasButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.FacturasButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.InfoButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // EventosButton
            // 
            this.EventosButton.Caption = "Ver eventos";
            this.EventosButton.Id = 10;
            this.EventosButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("EventosButton.ImageOptions.SvgImage")));
            this.EventosButton.Name = "EventosButton";
            this.EventosButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EventosButton_ItemClick);
            // 
            // ResumenFacturasButton
            // 
            this.ResumenFacturasButton.Caption = "Resumen de facturas";
            this.ResumenFacturasButton.Id = 11;
            this.ResumenFacturasButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ResumenFacturasButton.ImageOptions.SvgImage")));
            this.ResumenFacturasButton.Name = "ResumenFacturasButton";
            this.ResumenFacturasButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResumenFacturasButton_ItemClick);
            // 
            // FacturasButton
            // 
            this.FacturasButton.Caption = "Ver facturas";
            this.FacturasButton.Id = 13;
            this.FacturasButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("FacturasButton.ImageOptions.SvgImage")));
            this.FacturasButton.Name = "FacturasButton";
            this.FacturasButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FacturasButton_ItemClick_1);
            // 
            // InfoButton
            // 
            this.InfoButton.Caption = "Nomenclatura de riesgo";
            this.InfoButton.Id = 14;
            this.InfoButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("InfoButton.ImageOptions.SvgImage")));
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InfoButton_ItemClick);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Clientes",
            "Proveedores"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ResumenGeneralGridControl);
            this.layoutControl1.Controls.Add(this.ResumenFacturasGridControl);
            this.layoutControl1.Controls.Add(this.EventosGridControl);
            this.layoutControl1.Controls.Add(this.RFCsGridControl);
            this.layoutControl1.Controls.Add(this.OrigenComboBoxEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(874, 362);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ResumenGeneralGridControl
            // 
            this.ResumenGeneralGridControl.Location = new System.Drawing.Point(2, 26);
            this.ResumenGeneralGridControl.MainView = this.ResumenGeneralGridView;
            this.ResumenGeneralGridControl.MenuManager = this.RibbonControl;
            this.ResumenGeneralGridControl.Name = "ResumenGeneralGridControl";
            this.ResumenGeneralGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RiesgoResumenImageComboBox});
            this.ResumenGeneralGridControl.Size = new System.Drawing.Size(557, 106);
            this.ResumenGeneralGridControl.TabIndex = 7;
            this.ResumenGeneralGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ResumenGeneralGridView});
            this.ResumenGeneralGridControl.DoubleClick += new System.EventHandler(this.ResumenGeneralGridControl_DoubleClick);
            // 
            // ResumenGeneralGridView
            // 
            this.ResumenGeneralGridView.Appearance.ViewCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.ResumenGeneralGridView.Appearance.ViewCaption.Options.UseFont = true;
            this.ResumenGeneralGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24});
            this.ResumenGeneralGridView.GridControl = this.ResumenGeneralGridControl;
            this.ResumenGeneralGridView.Name = "ResumenGeneralGridView";
            this.ResumenGeneralGridView.OptionsBehavior.Editable = false;
            this.ResumenGeneralGridView.OptionsView.ShowGroupPanel = false;
            this.ResumenGeneralGridView.OptionsView.ShowViewCaption = true;
            this.ResumenGeneralGridView.ViewCaption = "Resumen general";
            this.ResumenGeneralGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ResumenGeneralGridView_RowCellStyle);
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Riesgo";
            this.gridColumn21.ColumnEdit = this.RiesgoResumenImageComboBox;
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn21.FieldName = "Riesgo";
            this.gridColumn21.MaxWidth = 90;
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn21.Width = 90;
            // 
            // RiesgoResumenImageComboBox
            // 
            this.RiesgoResumenImageComboBox.AutoHeight = false;
            this.RiesgoResumenImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RiesgoResumenImageComboBox.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.RiesgoResumenImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Sin riesgo", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bajo", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Medio", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Alto", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Crítico", 4, -1)});
            this.RiesgoResumenImageComboBox.Name = "RiesgoResumenImageComboBox";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Total de RFCS";
            this.gridColumn22.DisplayFormat.FormatString = "N0";
            this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn22.FieldName = "TotalRFCS";
            this.gridColumn22.MaxWidth = 90;
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn22.Width = 90;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Facturas en riesgo";
            this.gridColumn23.DisplayFormat.FormatString = "N0";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn23.FieldName = "TotalFacturas";
            this.gridColumn23.MaxWidth = 100;
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 100;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Monto en riesgo MXN";
            this.gridColumn24.DisplayFormat.FormatString = "c2";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "MontoRiesgo";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            this.gridColumn24.Width = 259;
            // 
            // ResumenFacturasGridControl
            // 
            this.ResumenFacturasGridControl.Location = new System.Drawing.Point(568, 26);
            this.ResumenFacturasGridControl.MainView = this.ResumenFacturasGridView;
            this.ResumenFacturasGridControl.MenuManager = this.RibbonControl;
            this.ResumenFacturasGridControl.Name = "ResumenFacturasGridControl";
            this.ResumenFacturasGridControl.Size = new System.Drawing.Size(304, 334);
            this.ResumenFacturasGridControl.TabIndex = 6;
            this.ResumenFacturasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ResumenFacturasGridView});
            this.ResumenFacturasGridControl.DoubleClick += new System.EventHandler(this.ResumenFacturasGridControl_DoubleClick);
            // 
            // ResumenFacturasGridView
            // 
            this.ResumenFacturasGridView.Appearance.FooterPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.ResumenFacturasGridView.Appearance.FooterPanel.Options.UseFont = true;
            this.ResumenFacturasGridView.Appearance.ViewCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.ResumenFacturasGridView.Appearance.ViewCaption.Options.UseFont = true;
            this.ResumenFacturasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn27});
            this.ResumenFacturasGridView.GridControl = this.ResumenFacturasGridControl;
            this.ResumenFacturasGridView.GroupCount = 1;
            this.ResumenFacturasGridView.Name = "ResumenFacturasGridView";
            this.ResumenFacturasGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.ResumenFacturasGridView.OptionsBehavior.Editable = false;
            this.ResumenFacturasGridView.OptionsView.ShowFooter = true;
            this.ResumenFacturasGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.ResumenFacturasGridView.OptionsView.ShowGroupPanel = false;
            this.ResumenFacturasGridView.OptionsView.ShowViewCaption = true;
            this.ResumenFacturasGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn15, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn27, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ResumenFacturasGridView.ViewCaption = "Resumen de facturas";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Año";
            this.gridColumn15.FieldName = "Anio";
            this.gridColumn15.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.gridColumn15.MaxWidth = 60;
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            this.gridColumn15.Width = 60;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Mes";
            this.gridColumn16.FieldName = "Mes";
            this.gridColumn16.MaxWidth = 75;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 0;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Vigentes";
            this.gridColumn17.DisplayFormat.FormatString = "N0";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "Vigentes";
            this.gridColumn17.MaxWidth = 65;
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vigentes", "{0:#}")});
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 1;
            this.gridColumn17.Width = 65;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Cancelados";
            this.gridColumn18.DisplayFormat.FormatString = "N0";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "Cancelados";
            this.gridColumn18.MaxWidth = 65;
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cancelados", "{0:#}")});
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 2;
            this.gridColumn18.Width = 65;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Monto vigentes MXN";
            this.gridColumn19.DisplayFormat.FormatString = "c2";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "TotalVigentes";
            this.gridColumn19.MaxWidth = 120;
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalVigentes", "{0:c2}")});
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 3;
            this.gridColumn19.Width = 120;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Monto cancelados MXN";
            this.gridColumn20.DisplayFormat.FormatString = "c2";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "TotalCancelados";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCancelados", "{0:c2}")});
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 4;
            this.gridColumn20.Width = 20;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Numero del mes";
            this.gridColumn27.FieldName = "MesNum";
            this.gridColumn27.Name = "gridColumn27";
            // 
            // EventosGridControl
            // 
            this.EventosGridControl.Location = new System.Drawing.Point(2, 242);
            this.EventosGridControl.MainView = this.EventosGridView;
            this.EventosGridControl.MenuManager = this.RibbonControl;
            this.EventosGridControl.Name = "EventosGridControl";
            this.EventosGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RiesgoEventoImageComboBox});
            this.EventosGridControl.Size = new System.Drawing.Size(557, 118);
            this.EventosGridControl.TabIndex = 5;
            this.EventosGridControl.ToolTipController = this.toolTipController1;
            this.EventosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.EventosGridView});
            this.EventosGridControl.DoubleClick += new System.EventHandler(this.EventosGridControl_DoubleClick);
            // 
            // EventosGridView
            // 
            this.EventosGridView.Appearance.ViewCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.EventosGridView.Appearance.ViewCaption.Options.UseFont = true;
            this.EventosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn26,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn25});
            this.EventosGridView.GridControl = this.EventosGridControl;
            this.EventosGridView.Name = "EventosGridView";
            this.EventosGridView.OptionsBehavior.Editable = false;
            this.EventosGridView.OptionsView.ShowGroupPanel = false;
            this.EventosGridView.OptionsView.ShowViewCaption = true;
            this.EventosGridView.ViewCaption = "Eventos";
            this.EventosGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.EventosGridView_CustomDrawRowIndicator);
            this.EventosGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.EventosGridView_RowCellStyle);
            this.EventosGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventosGridView_MouseDown);
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "#";
            this.gridColumn26.FieldName = "NumEvento";
            this.gridColumn26.MaxWidth = 30;
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 0;
            this.gridColumn26.Width = 30;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Evento";
            this.gridColumn6.FieldName = "EVENTO";
            this.gridColumn6.MaxWidth = 65;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 41;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fecha inicial";
            this.gridColumn7.FieldName = "FECHAINICIAL";
            this.gridColumn7.MaxWidth = 65;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 41;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Fecha final";
            this.gridColumn8.FieldName = "FECHAFINAL";
            this.gridColumn8.MaxWidth = 65;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 41;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Presunto";
            this.gridColumn9.FieldName = "PRESUNTO";
            this.gridColumn9.MaxWidth = 65;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            this.gridColumn9.Width = 41;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Definitivo";
            this.gridColumn10.FieldName = "DEFINITIVO";
            this.gridColumn10.MaxWidth = 65;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            this.gridColumn10.Width = 41;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Sentencia favorable";
            this.gridColumn11.FieldName = "SENTENCIA_FAVORABLE";
            this.gridColumn11.MaxWidth = 65;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            this.gridColumn11.Width = 41;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Desvirtuado";
            this.gridColumn12.FieldName = "DESVIRTUADO";
            this.gridColumn12.MaxWidth = 65;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 7;
            this.gridColumn12.Width = 41;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Riesgo";
            this.gridColumn13.ColumnEdit = this.RiesgoEventoImageComboBox;
            this.gridColumn13.FieldName = "RIESGO";
            this.gridColumn13.MaxWidth = 50;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 8;
            this.gridColumn13.Width = 31;
            // 
            // RiesgoEventoImageComboBox
            // 
            this.RiesgoEventoImageComboBox.AutoHeight = false;
            this.RiesgoEventoImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RiesgoEventoImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bajo", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Medio", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Alto", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Crítico", 4, -1)});
            this.RiesgoEventoImageComboBox.Name = "RiesgoEventoImageComboBox";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Monto en riesgo MXN";
            this.gridColumn14.DisplayFormat.FormatString = "c2";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Monto";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 9;
            this.gridColumn14.Width = 76;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Monto compartido MXN";
            this.gridColumn25.DisplayFormat.FormatString = "c2";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "MontoCompartido";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Width = 98;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // RFCsGridControl
            // 
            this.RFCsGridControl.Location = new System.Drawing.Point(2, 158);
            this.RFCsGridControl.MainView = this.RFCsGridView;
            this.RFCsGridControl.MenuManager = this.RibbonControl;
            this.RFCsGridControl.Name = "RFCsGridControl";
            this.RFCsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RiesgoImageComboBox,
            this.OrigenRepositoryItemCheckEdit});
            this.RFCsGridControl.Size = new System.Drawing.Size(557, 75);
            this.RFCsGridControl.TabIndex = 4;
            this.RFCsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RFCsGridView});
            // 
            // RFCsGridView
            // 
            this.RFCsGridView.Appearance.ViewCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.RFCsGridView.Appearance.ViewCaption.Options.UseFont = true;
            this.RFCsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn5});
            this.RFCsGridView.GridControl = this.RFCsGridControl;
            this.RFCsGridView.Name = "RFCsGridView";
            this.RFCsGridView.OptionsBehavior.Editable = false;
            this.RFCsGridView.OptionsView.ShowGroupPanel = false;
            this.RFCsGridView.OptionsView.ShowViewCaption = true;
            this.RFCsGridView.ViewCaption = "RFCS";
            this.RFCsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.RFCsGridView_RowCellStyle);
            this.RFCsGridView.DoubleClick += new System.EventHandler(this.RFCsGridView_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "RFC";
            this.gridColumn1.FieldName = "RFC";
            this.gridColumn1.MaxWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 65;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Razón social";
            this.gridColumn2.FieldName = "RAZONSOCIAL";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 147;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Resolutivo de eventos";
            this.gridColumn3.FieldName = "EVENTO";
            this.gridColumn3.MaxWidth = 120;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 85;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Riesgo";
            this.gridColumn4.ColumnEdit = this.RiesgoImageComboBox;
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn4.FieldName = "RIESGO";
            this.gridColumn4.MaxWidth = 50;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 50;
            // 
            // RiesgoImageComboBox
            // 
            this.RiesgoImageComboBox.AutoHeight = false;
            this.RiesgoImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RiesgoImageComboBox.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.RiesgoImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bajo", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Medio", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Alto", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Crítico", 4, -1)});
            this.RiesgoImageComboBox.Name = "RiesgoImageComboBox";
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "SAT";
            this.gridColumn28.ColumnEdit = this.OrigenRepositoryItemCheckEdit;
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn28.FieldName = "SAT";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 5;
            // 
            // OrigenRepositoryItemCheckEdit
            // 
            this.OrigenRepositoryItemCheckEdit.AutoHeight = false;
            this.OrigenRepositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.OrigenRepositoryItemCheckEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.OrigenRepositoryItemCheckEdit.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("OrigenRepositoryItemCheckEdit.ImageOptions.ImageChecked")));
            this.OrigenRepositoryItemCheckEdit.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("OrigenRepositoryItemCheckEdit.ImageOptions.ImageGrayed")));
            this.OrigenRepositoryItemCheckEdit.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("OrigenRepositoryItemCheckEdit.ImageOptions.ImageUnchecked")));
            this.OrigenRepositoryItemCheckEdit.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("OrigenRepositoryItemCheckEdit.ImageOptions.SvgImageChecked")));
            this.OrigenRepositoryItemCheckEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.OrigenRepositoryItemCheckEdit.ImageOptions.SvgImageUnchecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("OrigenRepositoryItemCheckEdit.ImageOptions.SvgImageUnchecked")));
            this.OrigenRepositoryItemCheckEdit.Name = "OrigenRepositoryItemCheckEdit";
            this.OrigenRepositoryItemCheckEdit.ValueChecked = 1;
            this.OrigenRepositoryItemCheckEdit.ValueUnchecked = 0;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "DOF";
            this.gridColumn29.ColumnEdit = this.OrigenRepositoryItemCheckEdit;
            this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn29.FieldName = "DOF";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 6;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Notificaciones";
            this.gridColumn30.ColumnEdit = this.OrigenRepositoryItemCheckEdit;
            this.gridColumn30.FieldName = "NOTIFICACIONES";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 7;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Monto en riesgo MXN";
            this.gridColumn5.DisplayFormat.FormatString = "c2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "MontoRiesgo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 192;
            // 
            // OrigenComboBoxEdit
            // 
            this.OrigenComboBoxEdit.Location = new System.Drawing.Point(47, 2);
            this.OrigenComboBoxEdit.MaximumSize = new System.Drawing.Size(149, 0);
            this.OrigenComboBoxEdit.MenuManager = this.RibbonControl;
            this.OrigenComboBoxEdit.MinimumSize = new System.Drawing.Size(149, 0);
            this.OrigenComboBoxEdit.Name = "OrigenComboBoxEdit";
            this.OrigenComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OrigenComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Clientes",
            "Proveedores"});
            this.OrigenComboBoxEdit.Size = new System.Drawing.Size(149, 20);
            this.OrigenComboBoxEdit.StyleController = this.layoutControl1;
            this.OrigenComboBoxEdit.TabIndex = 8;
            this.OrigenComboBoxEdit.EditValueChanged += new System.EventHandler(this.OrigenComboBoxEdit_EditValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.EventosGridLC,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.splitterItem1,
            this.splitterItem2,
            this.splitterItem3,
            this.layoutControlItem5,
            this.simpleLabelGridEvento,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(874, 362);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.RFCsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(561, 79);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // EventosGridLC
            // 
            this.EventosGridLC.Control = this.EventosGridControl;
            this.EventosGridLC.Location = new System.Drawing.Point(0, 240);
            this.EventosGridLC.Name = "EventosGridLC";
            this.EventosGridLC.Size = new System.Drawing.Size(561, 122);
            this.EventosGridLC.TextSize = new System.Drawing.Size(0, 0);
            this.EventosGridLC.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ResumenFacturasGridControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(566, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 338);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ResumenGeneralGridControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(561, 110);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 134);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(561, 5);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 235);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(561, 5);
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.Location = new System.Drawing.Point(561, 24);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(5, 338);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlItem5.Control = this.OrigenComboBoxEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Origen";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // simpleLabelGridEvento
            // 
            this.simpleLabelGridEvento.AllowHotTrack = false;
            this.simpleLabelGridEvento.Location = new System.Drawing.Point(0, 139);
            this.simpleLabelGridEvento.Name = "simpleLabelGridEvento";
            this.simpleLabelGridEvento.Size = new System.Drawing.Size(561, 17);
            this.simpleLabelGridEvento.Text = "Mensaje:";
            this.simpleLabelGridEvento.TextSize = new System.Drawing.Size(44, 13);
            this.simpleLabelGridEvento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(200, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(674, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // EventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 523);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xLNP210010.IconOptions.Icon")));
            this.Name = "xLNP210010";
            this.Text = "Eventos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EventsForm_Load);
            this.Shown += new System.EventHandler(this.EventsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGeneralGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGeneralGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoResumenImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenFacturasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenFacturasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoEventoImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFCsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFCsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RiesgoImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrigenRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrigenComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventosGridLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelGridEvento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
