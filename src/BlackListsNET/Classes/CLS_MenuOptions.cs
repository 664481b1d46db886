/*
 * Routes a menu option key, plus a list of positional string parameters, to a modal form, a
 * report, a file download or a headless table check. PerformOption first loads parameters. If an
 * entry contains "[ProjectId=", it points the process-wide GLOBAL.CONFIG connection settings at
 * that project and removes the entry, so each case reads the remaining entries by index. Several
 * cases then read a project id and call VerifySelectProject, which rebuilds the same global
 * connection strings, before opening a form through performForm, which disposes it after it
 * closes. CHKAUTO runs the table check without a window, reports progress over a named pipe and
 * then ends the process; failed project lookups in VerifySelectProject also end the process.
 */
using BlackListsNET.Classes;
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using BlackListsNET.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.WinForms.eBook;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using BlackListsNETCore;
using BlackListsNET.Forms.Reportes;
using System.IO.Pipes;
using LORVAVEX.PROCNASA.DataAccess;
using System.Text;
using static LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info;
using BlackListsNET.Forms.Eventos;

namespace BlackListsNET.Classes
{
    public class CLS_MenuOptions : LORVAVEX.MINETRA.WinForms.Common.BaseMenuOptions
    {
        public bool ExistParam = false;
        /// <summary>
        /// Project id read from the parameters by the cases that call VerifySelectProject. It stays
        /// 0 when no id is given, and 0 makes VerifySelectProject change nothing, so whatever
        /// connection settings are already in place are kept.
        /// </summary>
        public int IdProject = 0;
        /// <summary>
        /// Copied onto the xLNP010110, xLNP010111 and xLNP010112 forms before they open. Only the
        /// strings "0" and "1" change it; any other second parameter leaves its current value,
        /// which is false unless an earlier call on this instance set it.
        /// </summary>
        public bool AutoSend = false;
        /// <summary>
        /// Static pipe connection shared by ChkAuto, which creates and connects it, and
        /// SendMessage, which writes to it; SendMessage can only be used after ChkAuto has assigned
        /// this field.
        /// </summary>
        private static NamedPipeClientStream ClientStream;
        /// <summary>
        /// Pipe name used by ChkAuto. With only a pipe name, NamedPipeClientStream targets a pipe
        /// on the local machine, so the receiving process must create a server pipe with exactly
        /// this name.
        /// </summary>
        public const string Server = "ConnectionServer";
        /// <summary>
        /// The option key goes to the base menu class; PerformOption later switches on
        /// base.OptionKeys.
        /// </summary>
        public CLS_MenuOptions(string OptionKey) : base(OptionKey) { }
        /// <summary>
        /// Entry point for one menu option. The order matters: parameters are loaded, an optional
        /// "[ProjectId=N]" entry is applied to the global connection settings and removed, and only
        /// then does the switch read entries by position. A key that matches no case falls through
        /// the switch and does nothing.
        /// </summary>
        public override void PerformOption()
        {
            GetParameters();
            // Throws, with the prefix "ChangeConfig99Connection: ", when the project named in a
            // [ProjectId=] entry cannot be found or its database cannot be reached. Nothing here
            // catches that exception, so the option stops before the switch runs.
            ChangeConfig99Connection(this.ParameterList);
            if (base.ParameterList != null && base.ParameterList.Count > 0)
            {
                // Find returns the first entry containing the marker, and only that entry is
                // removed from base.ParameterList. For ["[ProjectId=7]", "0", "1"] the list
                // becomes ["0", "1"], so positional reads from it start at the real arguments.
                var param1 = base.ParameterList.Find(x => x.Contains("[ProjectId="));
                if (param1 != null && !string.IsNullOrEmpty(param1))
                    base.ParameterList.Remove(param1);
            }

            // Each case reads this.m_ParameterList by index, and the layout differs from case to
            // case; the expected layout is noted at each case.
            switch (base.OptionKeys)
            {
                #region Read XML
                // Asks for confirmation, then runs the table check with a progress window; no
                // parameters are read.
                case "BLAA":
                    CHKBlackListsNET(); break;
                // Layout: [0] project id, [1] AutoSend "0" or "1". Example: ["12", "1"] switches
                // to project 12 and opens xLNP010110 with AutoSend true. Convert.ToInt32 throws
                // FormatException on a non-numeric id, and nothing here catches it.
                case "BLAB":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                        IdProject = Convert.ToInt32(this.m_ParameterList[0].ToString());
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 1)
                    {
                        if (this.m_ParameterList[1].ToString() == "0")
                            this.AutoSend = false;
                        if (this.m_ParameterList[1].ToString() == "1")
                            this.AutoSend = true;
                    }

                    // Runs before the form is built and shown, so the global connection strings
                    // already point at the chosen project while the form runs; with IdProject 0
                    // the settings stay as they are.
                    VerifySelectProject(IdProject);

                    xLNP010110 Frm = new xLNP010110();
                    Frm.AutoSend = this.AutoSend;
                    performForm(Frm);
                    break;
                // Same layout as BLAB plus [2]: only "1" sets DownloadArticle69BBis, and a missing
                // or different third entry leaves it false. Example: ["5", "0", "1"] gives project
                // 5, AutoSend false and DownloadArticle69BBis true.
                case "BLAB2":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                        IdProject = Convert.ToInt32(this.m_ParameterList[0].ToString());
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 1)
                    {
                        if (this.m_ParameterList[1].ToString() == "0")
                            this.AutoSend = false;
                        if (this.m_ParameterList[1].ToString() == "1")
                            this.AutoSend = true;
                    }
                    var Art69BBis = false;
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 2)
                    {
                        Art69BBis = this.m_ParameterList[2].ToString() == "1";
                    }

                    VerifySelectProject(IdProject);

                    xLNP010110 Frm2 = new xLNP010110();
                    Frm2.AutoSend = this.AutoSend;
                    Frm2.DownloadArticle69BBis = Art69BBis;
                    performForm(Frm2);
                    break;
                #endregion
                #region Download XML
                // Reads only [0], the project id. CLS_DownloadBL is constructed with an empty
                // string, and Start is called on this thread.
                case "BLAC":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                        IdProject = Convert.ToInt32(this.m_ParameterList[0].ToString());

                    VerifySelectProject(IdProject);
                    LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process.CLS_DownloadBL v = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process.CLS_DownloadBL(string.Empty);
                    v.Start();
                    break;
                #endregion
                #region Verificar Artículos 69/69B WS
                // Needs at least one entry, otherwise an exception carrying a usage example is
                // thrown. The project id is at index 4, after the four verification settings, and
                // is read only when five or more entries exist. The whole list, index 4 included,
                // is then passed to performArticulo69.
                case "BLAD":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {

                        if (this.m_ParameterList != null && this.m_ParameterList.Count > 4)
                            IdProject = Convert.ToInt32(this.m_ParameterList[4].ToString());

                        VerifySelectProject(IdProject);
                        performArticulo69(this.m_ParameterList);
                    }
                    else
                        throw new Exception("Se espera el parámetro para saber si ejecutar artículo 69/69B Local o por WS. \nEjemplo: USR PASS BLAD 0");
                    break;
                #endregion
                #region Verificar Artículos 69/69B Local
                // Opens the same GeneralConfigForm as BLAK; no parameters are read.
                case "BLAE":
                    GeneralConfigForm ObjAbstract = new GeneralConfigForm();
                    performForm(ObjAbstract);
                    break;
                #endregion
                // Runs the table check without a window and reports to a pipe. ChkAuto ends the
                // process in its finally block, so control never comes back to this switch.
                case "CHKAUTO":
                    ChkAuto();
                    break;
                 // Opens the integrator tracking form for the book keyed "eIntegradorProveedores";
                 // BLAG does the same for the "eIntegradorClientes" book.
                 case "BLAF":
                    performSuppliers();
                    break;
                #region Catálogo Empresa Integrador Cliente          
                case "BLAG":
                    performClients();
                    break;
                #endregion
                 #region Configuración de Empresa          
                // Opens the single company document of the "eFact_CompanyInfo" book; no parameters
                // are read.
                case "BLAH":
                    PerformCompanyConfig();
                    break;
                #endregion
                 #region Comprobantes Recibidos
                 case "BLAI":
                    xLNP060101 ObjCR = new xLNP060101();
                    performForm(ObjCR);
                    break;
                #endregion
                 #region Opinion SAT Contribuyente
                // When present, [0] is copied into the form's RFC property before it opens; with
                // no parameters the property is left unset here.
                case "BLAJ":
                    xLNP070110 frmSAT = new xLNP070110();
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {
                        frmSAT.RFC = this.m_ParameterList[0].ToString();
                    }
                    performForm(frmSAT);
                    break;
                #endregion                
                #region General Config
                case "BLAK":
                    GeneralConfigForm ws = new GeneralConfigForm();
                    performForm(ws);
                    break;
                #endregion
                #region Ver XML
                // [0] holds the selected record id. The AUD variant reads from the CxP module and
                // the GDA variant reads from Cat_Clientes; an empty list does nothing.
                case "VERXMLAUD":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 0)
                            PerformVerXML(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.CxP);
                    }
                    break;
                case "VERXMLGDA":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 0)
                            PerformVerXML(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.Cat_Clientes);
                    }
                    break;
                #endregion
                #region Descargar XML
                // [0] holds a comma separated id list that goes unchanged to the download. The AUD
                // variant uses CxP and the GDA variant uses Cat_Clientes.
                case "DESCXMLAUD":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 0)
                            PerformDescXML(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.CxP);
                    }
                    break;
                case "DESCXMLGDA":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 0)
                            PerformDescXML(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.Cat_Clientes);
                    }
                    break;
                #endregion
                #region Ver PDF
                // Needs two entries: [0] the id list and [1] an origin list whose first item picks
                // the document direction. With fewer than two entries nothing happens.
                case "VERPDFAUD":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 1)
                            PerformVerPDF(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.CxP, this.m_ParameterList[1].ToString());
                    }
                    break;
                case "VERPDFGDA" :
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 1)
                            PerformVerPDF(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.Cat_Clientes, this.m_ParameterList[1].ToString());
                    }
                    break;
                #endregion
                #region Descargar PDF
                // Same two-entry layout as the VERPDF cases, but the PDFs are saved to a folder
                // chosen by the user.
                case "DESCPDFAUD":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 1)
                            PerformDescargarPDF(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.CxP, this.m_ParameterList[1].ToString());
                    }
                    break;
                case "DESCPDFGDA":
                    if (this.m_ParameterList != null)
                    {
                        if (this.m_ParameterList.Count > 1)
                            PerformDescargarPDF(this.m_ParameterList[0].ToString(), CLS_Enums_Info.InvoicesModule.Cat_Clientes, this.m_ParameterList[1].ToString());
                    }
                    break;
                #endregion                
                #region Reportes
                #region Reporte Concentrado
                // Only the null check happens here. PerformReporteCOncentrado reads indexes 0 to 6
                // without checking the count, so a list with fewer than seven entries throws
                // ArgumentOutOfRangeException.
                case "BLAL":
                    if (this.m_ParameterList != null)
                        PerformReporteCOncentrado(this.m_ParameterList);
                    break;

                // [0] picks article 69 or 69-B for the log form. An empty, non-null list throws
                // ArgumentOutOfRangeException when that entry is read.
                case "BLAN":
                    if(this.m_ParameterList != null)
                    performArticulo69And69BHistorial(this.m_ParameterList);
                    break;
                #endregion
                #region Verificar Artículos 69/69B WS
                // Same [0] project id and [1] AutoSend layout as BLAB, but opens xLNP010111.
                case "BLAO":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                        IdProject = Convert.ToInt32(this.m_ParameterList[0].ToString());
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 1)
                    {
                        if (this.m_ParameterList[1].ToString() == "0")
                            this.AutoSend = false;
                        if (this.m_ParameterList[1].ToString() == "1")
                            this.AutoSend = true;
                    }

                    VerifySelectProject(IdProject);
                    xLNP010111 FrmSN = new xLNP010111();
                    FrmSN.AutoSend = this.AutoSend;

                    performForm(FrmSN);
                    break;
                #endregion
                #region Xml Complemento de Pago
                // Same layout as BLAB, but opens xLNP010112.
                case "BLAP":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                        IdProject = Convert.ToInt32(this.m_ParameterList[0].ToString());
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 1)
                    {
                        if (this.m_ParameterList[1].ToString() == "0")
                            this.AutoSend = false;
                        if (this.m_ParameterList[1].ToString() == "1")
                            this.AutoSend = true;
                    }

                    VerifySelectProject(IdProject);
                    xLNP010112 CFDPAgo = new xLNP010112();
                    CFDPAgo.AutoSend = this.AutoSend;
                    performForm(CFDPAgo);
                    break;
                #endregion
                #endregion

                #region PDF Nuevo Modelo GDA
                // Same layout and project position as BLAD, routed to the general SAT_DOF
                // verification, which also accepts "2" at [1] for article 69-B Bis.
                case "BLAQ":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {

                        if (this.m_ParameterList != null && this.m_ParameterList.Count > 4)
                            IdProject = Convert.ToInt32(this.m_ParameterList[4].ToString());

                        VerifySelectProject(IdProject);
                        performArticulo69_SAT_DOF_NOTGeneral(this.m_ParameterList);
                    }
                    else
                        throw new Exception("Se espera el parámetro para saber si ejecutar artículo 69/69B Local o por WS. \nEjemplo: USR PASS BLAD 0");
                    break;
                #endregion
                #region PDF Nuevo Modelo GDA Individual
                // Same as BLAQ, but opens the individual SAT_DOF form, BlackListVerificationForm2.
                case "BLAR":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {

                        if (this.m_ParameterList != null && this.m_ParameterList.Count > 4)
                            IdProject = Convert.ToInt32(this.m_ParameterList[4].ToString());

                        VerifySelectProject(IdProject);
                        performArticulo69_SAT_DOF_NOTIndividual(this.m_ParameterList);
                    }
                    else
                        throw new Exception("Se espera el parámetro para saber si ejecutar artículo 69/69B Local o por WS. \nEjemplo: USR PASS BLAD 0");
                    break;
                #endregion
                #region Verificar LN XML
                // No parameters are read; the notification history form is shown modally from
                // here.
                case "BLAS":
                    NotificationHistoryForm NotificationHistory = new NotificationHistoryForm();
                    NotificationHistory.ShowDialog();
                    break;
                #endregion
                #region Verificar LN HuellasXML
                // No parameters are read; the office history form is shown modally from here.
                case "BLAT":
                    OfficeHistoryForm OfficeHistory = new OfficeHistoryForm();
                    OfficeHistory.ShowDialog();
                    break;
                #endregion               
                #region Reporte Concentrado 2.0
                // No null check here, because PerformReporteCOncentrado2 answers a null list with
                // a message; a non-null list needs five entries.
                case "BLAU":
                    PerformReporteCOncentrado2(this.m_ParameterList);
                    break;
                #endregion
                #region Reporte Concentrado de Cantidad de Verificaciones
                // No parameters are read; the verification count report form opens through
                // performForm.
                case "BLAV":
                    xLNP200010 COnsolidadoDeportesVerificacion = new xLNP200010();
                    performForm(COnsolidadoDeportesVerificacion);
                    break;
                #endregion
                #region Reporte Concentrado de Eventos
                // No parameters are read; the events form opens through performForm.
                case "BLAW":
                    EventsForm COnsolidadoEventos = new EventsForm();
                    performForm(COnsolidadoEventos);
                    break;
                #endregion
                
                // Calls ExecuteOption with fixed arguments. Read with the BLAQ layout, the seven
                // values after BLAQ in the command text mean WS, article 69-B, origin Excel,
                // AutoMail on, project 0 (so no switch), Invoices and CxP.
                case "TEST":
                    new BlackListsNETCore.CLS_Execute().ExecuteOption("9f4085dd-1ccf-4bfe-814b-fc3456cb38AC", "LORVAVEX XXXX BLAQ 0 1 0 1 0 1 1", @"D:\LORVAVEX\NASANET2017\ListasNegras_DEV\BlackListsNET\BlackListsNET\bin\Debug");
                    break;
                // Same handling as BLAQ, apart from the error text; passing "2" at [1] selects
                // article 69-B Bis.
                case "BLAGBBIS":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {
                        if (this.m_ParameterList != null && this.m_ParameterList.Count > 4)
                            IdProject = Convert.ToInt32(this.m_ParameterList[4].ToString());

                        VerifySelectProject(IdProject);
                        performArticulo69_SAT_DOF_NOTGeneral(this.m_ParameterList);
                    }
                    else
                        throw new Exception("Se espera el parámetro para saber si ejecutar artículo 69BBis Local o por WS. \nEjemplo: USR PASS BLAGBBIS 0");
                    break;
                // Same handling as BLAR, apart from the error text.
                case "BLAIBBIS":
                    if (this.m_ParameterList != null && this.m_ParameterList.Count > 0)
                    {

                        if (this.m_ParameterList != null && this.m_ParameterList.Count > 4)
                            IdProject = Convert.ToInt32(this.m_ParameterList[4].ToString());

                        VerifySelectProject(IdProject);
                        performArticulo69_SAT_DOF_NOTIndividual(this.m_ParameterList);
                    }
                    else
                        throw new Exception("Se espera el parámetro para saber si ejecutar artículo 69BBis Local o por WS. \nEjemplo: USR PASS BLAIBBIS 0");
                    break;
            }

     
        }

        /// <summary>
        /// Muestra el formulario proporcionado
        /// </summary>
        void performForm(Form frm)
        {
            // Dispose runs right after the modal dialog closes, so a caller must not use the form
            // once this method returns.
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Ejecuta la verificación de tablas de BlackListsNET
        /// </summary>
        public void CHKBlackListsNET()
        {
            // Nothing runs unless the user answers Yes.
            if (MessageBox.Show("¿Confirma que desea ejecutar el proceso de verificación de tablas?", "BlackListsNET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CHKBlackListsNET ObjCHKBlackListsNET = new CHKBlackListsNET();

                // The progress window is built with the checker's ProgressTable before the run
                // starts, so it is bound to the same checker that does the work.
                using (xFrmProgress frmProgress = new xFrmProgress(ObjCHKBlackListsNET.ProgressTable))
                {
                    // Show is modeless, so execution goes straight on into the check on this same
                    // thread, and the window is closed once the check returns. If the check
                    // throws, the using block still disposes the window and the success message is
                    // skipped.
                    frmProgress.Show();
                    ObjCHKBlackListsNET.ExecuteAssemblyBookStructure();
                    frmProgress.Close();
                    MessageBox.Show("Proceso de verificación terminado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }             
            }
        }

        /// <summary>
        /// Layout: [0] "0" WS, "1" Local; [1] "0" article 69, "1" 69-B; [2] "0" Excel, "1" Systems,
        /// "2" Both; [3] "1" AutoMail; [4] project id, used by the caller; [5] "0" Totals, anything
        /// else Invoices; [6] "0" Cat_Clientes, "1" CxP, "2" CxC, "3" Local. Missing or
        /// unrecognised entries keep the defaults set just below.
        /// </summary>
        void performArticulo69(List<String> m_ParameterList)
        {
            VerificationType Type = VerificationType.Local;
            ArticleType Article = ArticleType.Art69;
            OriginType Origin = OriginType.Excel;
            SaveInvoiceTotals TotalSave = SaveInvoiceTotals.Totals;
            LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
            bool AutoMail = false;

            // The only caller, BLAD, checks for at least one entry before calling, so index 0
            // exists there; a null list just shows a message.
            if (m_ParameterList != null)
            {
                String Text = "";
                BlackListVerificationForm Frm = new BlackListVerificationForm();
                // The [0] label is stored in Text first because the title built from [1] appends
                // it; ["1", "1"] gives "Verificar Artículo 69-B Local". The title is set only when
                // [1] is "0" or "1"; otherwise the form keeps its own.
                if (m_ParameterList[0].ToString() == "0")
                {
                    Type = VerificationType.WS;
                    Text = "Web Service";
                }
                if (m_ParameterList[0].ToString() == "1")
                {
                    Type = VerificationType.Local;
                    Text = "Local";
                }
                if (m_ParameterList.Count > 1)
                {
                    if (m_ParameterList[1].ToString() == "0")
                    {
                        Article = ArticleType.Art69;
                        Frm.Text = "Verificar Artículo 69 "+Text;
                    }
                        
                    if (m_ParameterList[1].ToString() == "1")
                    {
                        Article = ArticleType.Art69B;
                        Frm.Text = "Verificar Artículo 69-B " + Text;
                    }
                        
                }
                if (m_ParameterList.Count > 2)
                {
                    if (m_ParameterList[2] != null)
                    {
                        if (m_ParameterList[2].ToString() == "0")
                            Origin = OriginType.Excel;
                        else if (m_ParameterList[2].ToString() == "1")
                            Origin = OriginType.Systems;
                        else if (m_ParameterList[2].ToString() == "2")
                            Origin = OriginType.Both;
                    }
                }
                // Only an exact "1" turns mail on; "0", any other text or a missing entry leaves
                // it off.
                if (m_ParameterList.Count > 3)
                {
                    AutoMail = (m_ParameterList[3].ToString() == "1");
                }

                // Index 4 is skipped because it holds the project id that PerformOption has
                // already used. [5] is read only when six or more entries exist.
                if (m_ParameterList.Count > 5)
                {
                    if (m_ParameterList[5].ToString() == "0")
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Totals;
                    else
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Invoices;
                }
                // Full example: ["0","1","2","1","7","1","2"] gives WS, 69-B, Both, mail on,
                // project 7, Invoices and CxC.
                if (m_ParameterList.Count > 6)
                {
                    if (m_ParameterList[6].ToString() == "0")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Cat_Clientes;
                    else if (m_ParameterList[6].ToString() == "1")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxP;
                    else if (m_ParameterList[6].ToString() == "2")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxC;
                    else if (m_ParameterList[6].ToString() == "3")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
                }
                
                // Every setting is copied onto the form before it is shown; performForm disposes
                // the form once it closes.
                Frm.TipoVerificacion = Type;
                Frm.CurrentArticle = Article;
                Frm.Origin = Origin;
                Frm.AutoMail = AutoMail;
                Frm.TotalSaves = TotalSave;
                Frm.InvoiceMod = InvoiceMod;
                performForm(Frm);
            }
            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Looks up the integrator configuration id for the "eIntegradorProveedores" key and opens
        /// xEBC860010 bound to it. A result of 0 or less raises "No se ha encontrado el book.".
        /// Every exception, that one included, is rethrown carrying only its message after the
        /// prefix "CLS_ MenuOption: ", so the caller sees for example "CLS_ MenuOption: No se ha
        /// encontrado el book.".
        /// </summary>
        void performSuppliers()
        {
            LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_IntegradorConfigBAL IBAL_IntegradorConfig = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_IntegradorConfigBAL();
            try
            {
                int BookId = IBAL_IntegradorConfig.GetId("eIntegradorProveedores");
                if (BookId > 0)
                {
                    // The id is set on the embedded control before the dialog opens, and the using
                    // block disposes the form after it closes.
                    using (xEBC860010 f = new xEBC860010())
                    {
                        f.CtrL_SeguimientoEmpresas1.idConfigIntegrador = BookId;                        
                        f.ShowDialog();
                    }
                }
                else
                {
                    throw new Exception("No se ha encontrado el book.");
                }                
            }
            catch (Exception Ex)
            {
                throw new Exception(string.Format("CLS_ MenuOption: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Same flow as performSuppliers, but for the "eIntegradorClientes" key, with the same
        /// error prefix and the same "book not found" rule for ids of 0 or less.
        /// </summary>
        void performClients()
        {
            LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_IntegradorConfigBAL IBAL_IntegradorConfig = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_IntegradorConfigBAL();
            try
            {
                int BookId = IBAL_IntegradorConfig.GetId("eIntegradorClientes");
                if (BookId > 0)
                {
                    using (xEBC860010 f = new xEBC860010())
                    {
                        f.CtrL_SeguimientoEmpresas1.idConfigIntegrador = BookId;
                        f.ShowDialog();
                    }
                }
                else
                {
                    throw new Exception("No se ha encontrado el book.");
                }
            }
            catch (Exception Ex)
            {
                throw new Exception(string.Format("CLS_ MenuOption: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Loads the "eFact_CompanyInfo" book and opens xEBC110014 limited to one document,
        /// numbered ActualFolio minus one: an ActualFolio of 5 opens document 4. If GetBook
        /// returned null, reading Id would throw NullReferenceException.
        /// </summary>
        void PerformCompanyConfig()
        {
            LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer.CLS_Book BAL_Book = new LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer.CLS_Book();
            LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo objParameters = new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo();
            objParameters = BAL_Book.GetBook("eFact_CompanyInfo");

            using (xEBC110014 f = new xEBC110014())
            {
                f.OnlyOneDocument = true;
                f.BookId = objParameters.Id;
                f.DocumentNumber = (objParameters.ActualFolio - 1);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the stored result for one record. A comma in ID means several rows were selected,
        /// which only brings up a message. Otherwise ID goes through Convert.ToInt32, so a
        /// non-numeric value throws FormatException. Example: "15" loads record 15 from the given
        /// module, while "15,16" is refused.
        /// </summary>
        void PerformVerXML(String ID, CLS_Enums_Info.InvoicesModule Module)
        {
            if (!ID.Contains(","))
            {
                xLNP050101 FrmResultXML = new xLNP050101();
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL BALCFDI = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL();
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_ResultInfo ResulXML = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_ResultInfo();
                ResulXML = BALCFDI.GetResult(Convert.ToInt32(ID),Module);
                FrmResultXML.ResulXML = ResulXML;
                FrmResultXML.ShowDialog();
            }
            else
            {
                MessageBox.Show("Solo debe seleccionar un xml para poder visualizarlo.", "Ver XML", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Asks for confirmation, then uses a save dialog only to pick a folder: the preset name
        /// "Save Here" is dropped and the directory of the chosen path is kept, so "C:\Out\Save
        /// Here" gives "C:\Out". The whole comma separated IDs string, not the split pieces, goes
        /// to DownloadXMLSubSet.
        /// </summary>
        void PerformDescXML(String IDs, CLS_Enums_Info.InvoicesModule Module)
        {
            if (MessageBox.Show("¿Desea descargar los XMLs seleccionados?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String Ruta = String.Empty;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL BALCFDI = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL();
                char seperator = ',';
                String[] substrings = IDs.Split(seperator);
                if (substrings.Length > 0)
                {

                    SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog1.FileName = "Save Here";

                    // If the dialog is cancelled, Ruta stays empty and the download below is
                    // skipped without any message.
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                       Ruta = Path.GetDirectoryName(saveFileDialog1.FileName);
                    }
                    saveFileDialog1.Dispose();

                    if (!string.IsNullOrEmpty(Ruta))
                        BALCFDI.DownloadXMLSubSet(IDs, Module, Ruta);
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado XMLs a descargar.", "", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("Descargar de XMLs cancelados.", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Only the first comma separated item of Origen decides the direction: exactly
        /// "Proveedores" (case sensitive) gives GDA, and anything else gives AUD. Example:
        /// "Proveedores,Clientes" gives GDA, while "proveedores" gives AUD. The unsplit IDs string
        /// is what gets passed on.
        /// </summary>
        void PerformVerPDF(String IDs, CLS_Enums_Info.InvoicesModule Module, String Origen)
        {
            char seperator = ',';
            String[] substrings = IDs.Split(seperator);
            String[] substrings2 = Origen.Split(seperator);

            if (substrings.Length > 0)
            {
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL BALCFDI = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL();
                BALCFDI.VisualizarPDFSubSet(IDs, Module, substrings2[0] == "Proveedores" ? CLS_Enums_Info.eCFDDirection.GDA : CLS_Enums_Info.eCFDDirection.AUD);
            }
            else
            {
                MessageBox.Show("No se ha seleccionado PDF a visualizar.", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same confirmation and folder choice as PerformDescXML, with the direction rule of
        /// PerformVerPDF: a first Origen item equal to "Proveedores" means GDA, otherwise AUD. A
        /// cancelled folder dialog leaves Ruta empty and skips the download silently.
        /// </summary>
        void PerformDescargarPDF(String IDs, CLS_Enums_Info.InvoicesModule Module, String Origen)
        {
            if (MessageBox.Show("¿Desea descargar los PDFs seleccionados?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String Ruta = String.Empty;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL BALCFDI = new LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes.ComprobantesBAL();
                char seperator = ',';
                String[] substrings = IDs.Split(seperator);
                String[] substrings2 = Origen.Split(seperator);

                if (substrings.Length > 0)
                {

                    SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog1.FileName = "Save Here";

                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Ruta = Path.GetDirectoryName(saveFileDialog1.FileName);
                    }
                    saveFileDialog1.Dispose();

                    if (!string.IsNullOrEmpty(Ruta))
                        BALCFDI.DownloadPDFSubSet(IDs, Module, Ruta, substrings2[0] == "Proveedores" ? CLS_Enums_Info.eCFDDirection.GDA : CLS_Enums_Info.eCFDDirection.AUD);
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado PDF a descargar.", "", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("Descargar de PDFs cancelados.", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Needs all seven entries: [0] "0" 69, else 69-B; [1] "0" Simple, else Detallado; [2] "0"
        /// Total, else ListInv; [3] "0" Cat_Clientes, "1" CxP, else CxC; [4] "0" no mail, else Si;
        /// [5] "0" keep file, else delete; [6] "0" Excel, "1" Systems, "2" Both, other values keep
        /// Excel. Example: ["1","0","1","2","1","0","2"] gives 69-B, Simple, ListInv, CxC, mail,
        /// keep file, Both.
        /// </summary>
        void PerformReporteCOncentrado(List<String> m_ParameterList)
        {
            if(m_ParameterList != null)
            {
                xLNP110101 Formulario = new xLNP110101();

                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.ArticleType Article = ArticleType.Art69;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.ConcentratedReport Detalles = ConcentratedReport.Simple;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule Modulo = InvoicesModule.Cat_Clientes;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SendMail Envia = SendMail.No;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.DeleteFile Borra = DeleteFile.No;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.OriginType tipoOrigen = OriginType.Excel;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.TotalInvoices Totales = TotalInvoices.Total;

                if (m_ParameterList[0].ToString() == "0")
                    Article = ArticleType.Art69;
                else
                    Article = ArticleType.Art69B;

                if (m_ParameterList[1].ToString() == "0")
                    Detalles = ConcentratedReport.Simple;
                else
                    Detalles = ConcentratedReport.Detallado;

                if (m_ParameterList[2].ToString() == "0")
                    Totales = TotalInvoices.Total;
                else
                    Totales = TotalInvoices.ListInv;

                if (m_ParameterList[3].ToString() == "0")
                    Modulo = InvoicesModule.Cat_Clientes;
                else if(m_ParameterList[3].ToString() == "1")
                    Modulo = InvoicesModule.CxP;
                else
                    Modulo = InvoicesModule.CxC;

                if (m_ParameterList[4].ToString() == "0")
                    Envia = SendMail.No;
                else
                    Envia = SendMail.Si;

                if (m_ParameterList[5].ToString() == "0")
                    Borra = DeleteFile.No;
                else
                    Borra = DeleteFile.Si;

                if (m_ParameterList[6].ToString() == "0")
                    tipoOrigen = OriginType.Excel;
                else if (m_ParameterList[6].ToString() == "1")
                    tipoOrigen = OriginType.Systems;
                else if (m_ParameterList[6].ToString() == "2")
                    tipoOrigen = OriginType.Both;

                
                Formulario.Article = Article;
                Formulario.Detalles = Detalles;
                Formulario.Modulo = Modulo;
                Formulario.DeleteFile = Borra;
                Formulario.SendMail = Envia;
                Formulario.OriginType = tipoOrigen;
                Formulario.TotalFacturas = Totales;

                // The title depends only on the article; every other setting travels in the form's
                // properties.
                if (Article == ArticleType.Art69)
                    Formulario.Text = "Reporte Concentrado x Divisiones Artículo 69";
                else
                    Formulario.Text = "Reporte Concentrado x Divisiones Artículo 69B";
                performForm(Formulario);
            }
                
            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reads only [0]: "0" selects article 69 and "1" selects 69-B, each with its own title;
        /// any other value leaves the form's own article and title.
        /// </summary>
        void performArticulo69And69BHistorial(List<String> m_ParameterList)
        {
            if (m_ParameterList != null)
            {
                xLNP150101 Frm = new xLNP150101();
                if (m_ParameterList[0].ToString() == "0")
                {
                    Frm.CurrentArticle = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.ArticleType.Art69;
                    Frm.Text = "Bitacora Verificaciones Artículo 69 Concentrado";
                }

                if (m_ParameterList[0].ToString() == "1")
                {
                    Frm.CurrentArticle = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.ArticleType.Art69B;
                    Frm.Text = "Bitacora Verificaciones Artículo 69-B Concentrado";
                }

                performForm(Frm);
            }
            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Switches the process-wide GLOBAL.CONFIG connection settings to the given project; ids of
        /// 0 or less change nothing. The project comes from the local projects file first and, if
        /// it is missing there, from the license web service. If neither has it, a message is shown
        /// and the process exits with code 0. Unlike ChangeConfig99Connection, failures here end
        /// the process rather than throw.
        /// </summary>
        void VerifySelectProject(int idProject)
        {
            if (Convert.ToInt32(idProject) > 0)
            {
                LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_ProjectInfo projectInfo = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_Project().GetProjectFromSys(Convert.ToInt32(idProject));
                if (projectInfo == null)
                {
                    // The service call carries an authentication header whose user and password go
                    // through CLS_Encryption.Encrypt before being set.
                    using (LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.Service serv = new LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.Service())
                    {
                        serv.AuthSoapHdValue = new LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.AuthSoapHd();
                        serv.AuthSoapHdValue.UserName = LORVAVEX.PROCNASA.BusinessLayer.CLS_Encryption.Encrypt("license_user");
                        serv.AuthSoapHdValue.Password = LORVAVEX.PROCNASA.BusinessLayer.CLS_Encryption.Encrypt("<LICENSE_SERVICE_PASSWORD>");
                        LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects.CLS_EstuderConfigurationInfo configuracionProxy = new LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects.CLS_EstuderConfigurationInfo();
                        if (configuracionProxy != null && configuracionProxy.IsProxy)
                        {
                            System.Net.NetworkCredential credenciales = new System.Net.NetworkCredential(configuracionProxy.ProxyLogin, configuracionProxy.ProxyPass);
                            System.Net.WebProxy proxyInfo = new System.Net.WebProxy(configuracionProxy.ProxyServer, configuracionProxy.ProxyPort);
                            proxyInfo.Credentials = credenciales;
                        }
                        LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.CLS_ProjectInfo projectInfoService = serv.GetProject(Convert.ToInt32(idProject));
                        if (projectInfoService == null)
                        {
                            MessageBox.Show(string.Format("No fue posible encontrar al proyecto [{0}] especificado en el Projects.sys", idProject));
                            System.Environment.Exit(0);
                        }
                        // Service data is copied into the local project type field by field;
                        // IdSerial and LicenseSerial are set to 0 and an empty string instead of
                        // being copied.
                        projectInfo = new LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_ProjectInfo();
                        projectInfo.EstuderDatabase = projectInfoService.EstuderDatabsase;
                        projectInfo.PasswordDatabase = projectInfoService.PasswordDatabase;
                        projectInfo.EbookDatabase = projectInfoService.EbookDatabase;
                        projectInfo.PasswordPassword = projectInfoService.PasswordPassword;
                        projectInfo.ConfigurationName = projectInfoService.ConfigurationName;
                        projectInfo.PasswordServer = projectInfoService.PasswordServer;
                        projectInfo.PasswordUser = projectInfoService.PasswordUser;
                        projectInfo.IdSerial = 0;
                        projectInfo.Id = projectInfoService.Id;
                        projectInfo.LicenseObjectId = projectInfoService.LicenseObjectId;
                        projectInfo.LicenseSerial = string.Empty;
                    }
                }

                // Each field is copied into GLOBAL.CONFIG, overwriting anything
                // ChangeConfig99Connection set earlier in this same call to PerformOption.
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder = projectInfo.EstuderDatabase;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass = projectInfo.PasswordDatabase;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem = projectInfo.EbookDatabase;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password = projectInfo.PasswordPassword;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.ProjectName = projectInfo.ConfigurationName;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server = projectInfo.PasswordServer;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username = projectInfo.PasswordUser;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseCode = projectInfo.IdSerial.ToString();
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.ProjectCode = projectInfo.Id.ToString();
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseObjectId = projectInfo.LicenseObjectId;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseSerial = projectInfo.LicenseSerial;

                // A non-empty user name selects SQL login strings, and an empty one selects
                // Windows integrated security. Example: server " SRV ", user "u", password "p" and
                // DbSystem "Book" give "server=SRV;uid=u;pwd=p;database=Book" after trimming.
                if (!string.IsNullOrEmpty(LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username))
                {
                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem.ToString().Trim());

                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass.ToString().Trim());

                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder.ToString().Trim());
                }
                else
                {
                    // Without a user name, only the database and the server go into each string,
                    // for example "Persist Security Info=False; Integrated Security=True; Initial
                    // Catalog=Book; Server=SRV".
                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());

                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());

                    LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder.ToString().Trim(),
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());
                }

                // The CONN_STRING_* settings mirror the strings just built: SIST takes the Estuder
                // string, PASS takes the Pass string and BOOK takes the System string.
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_SIST = LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_PASS = LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_BOOK = LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString;
                LORVAVEX.PROCNASA.GLOBAL.CONFIG.CLAVE_SISTEMA = BlackListsNET.Properties.Resources.ProgramName;

                // Only the System connection string is tested; the Pass and Estuder strings are
                // built but not checked here.
                if (!SqlHelper.VerifyDatabaseConnection(LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString))
                {
                    MessageBox.Show(String.Format("No fue posible contectarse al proyecto especificado: {0}", idProject));
                    // A failed connection test ends the process with exit code 1 and shows only a
                    // message box.
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Asks CLS_Execute to load parameters and swallows any exception, so PerformOption always
        /// continues to the project step whether or not this succeeded.
        /// </summary>
        private void GetParameters()
        {
            String Result = string.Empty;
            try
            {
                BlackListsNETCore.CLS_Execute Ejecuta = new BlackListsNETCore.CLS_Execute();
                Ejecuta.GetParameters();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same positional layout as performArticulo69, with two differences: [1] also accepts "2"
        /// for article 69-B Bis, and the form's OriginVer is set to SAT_DOF. Titles end in "
        /// General.", so ["0","2"] gives "Verificar Artículo 69-B Bis Web Service General.".
        /// </summary>
        void performArticulo69_SAT_DOF_NOTGeneral(List<String> m_ParameterList)
        {
            VerificationType Type = VerificationType.Local;
            ArticleType Article = ArticleType.Art69;
            OriginType Origin = OriginType.Excel;
            SaveInvoiceTotals TotalSave = SaveInvoiceTotals.Totals;
            LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
            bool AutoMail = false;

            if (m_ParameterList != null)
            {
                String Text = "";
                BlackListVerificationForm Frm = new BlackListVerificationForm();
                if (m_ParameterList[0].ToString() == "0")
                {
                    Type = VerificationType.WS;
                    Text = "Web Service";
                }
                if (m_ParameterList[0].ToString() == "1")
                {
                    Type = VerificationType.Local;
                    Text = "Local";
                }
                if (m_ParameterList.Count > 1)
                {
                    if (m_ParameterList[1].ToString() == "0")
                    {
                        Article = ArticleType.Art69;
                        Frm.Text = "Verificar Artículo 69 " + Text + " General.";
                    }

                    if (m_ParameterList[1].ToString() == "1")
                    {
                        Article = ArticleType.Art69B;
                        Frm.Text = "Verificar Artículo 69-B " + Text + " General.";
                    }

                    if (m_ParameterList[1].ToString() == "2")
                    {
                        Article = ArticleType.Art69BBis;
                        Frm.Text = "Verificar Artículo 69-B Bis " + Text + " General.";
                    }

                }
                if (m_ParameterList.Count > 2)
                {
                    if (m_ParameterList[2] != null)
                    {
                        if (m_ParameterList[2].ToString() == "0")
                            Origin = OriginType.Excel;
                        else if (m_ParameterList[2].ToString() == "1")
                            Origin = OriginType.Systems;
                        else if (m_ParameterList[2].ToString() == "2")
                            Origin = OriginType.Both;
                    }
                }
                if (m_ParameterList.Count > 3)
                {
                    AutoMail = (m_ParameterList[3].ToString() == "1");
                }

                if (m_ParameterList.Count > 5)
                {
                    if (m_ParameterList[5].ToString() == "0")
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Totals;
                    else
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Invoices;
                }
                if (m_ParameterList.Count > 6)
                {
                    if (m_ParameterList[6].ToString() == "0")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Cat_Clientes;
                    else if (m_ParameterList[6].ToString() == "1")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxP;
                    else if (m_ParameterList[6].ToString() == "2")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxC;
                    else if (m_ParameterList[6].ToString() == "3")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
                }

                Frm.TipoVerificacion = Type;
                Frm.CurrentArticle = Article;
                Frm.Origin = Origin;
                Frm.AutoMail = AutoMail;
                Frm.TotalSaves = TotalSave;
                Frm.InvoiceMod = InvoiceMod;
                // OriginVer is what sets this path apart from performArticulo69, which leaves it
                // at the form's own value.
                Frm.OriginVer = CLS_Enums_Info.OriginVerification.SAT_DOF;
                performForm(Frm);
            }
            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same parsing as performArticulo69_SAT_DOF_NOTGeneral, but it fills a
        /// BlackListVerificationForm2 and its titles end in " Individual" with no trailing period,
        /// e.g. "Verificar Artículo 69 Local Individual" for ["1","0"].
        /// </summary>
        void performArticulo69_SAT_DOF_NOTIndividual(List<String> m_ParameterList)
        {
            VerificationType Type = VerificationType.Local;
            ArticleType Article = ArticleType.Art69;
            OriginType Origin = OriginType.Excel;
            SaveInvoiceTotals TotalSave = SaveInvoiceTotals.Totals;
            LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
            bool AutoMail = false;

            if (m_ParameterList != null)
            {
                String Text = "";
                BlackListVerificationForm2 Frm = new BlackListVerificationForm2();
                if (m_ParameterList[0].ToString() == "0")
                {
                    Type = VerificationType.WS;
                    Text = "Web Service";
                }
                if (m_ParameterList[0].ToString() == "1")
                {
                    Type = VerificationType.Local;
                    Text = "Local";
                }
                if (m_ParameterList.Count > 1)
                {
                    if (m_ParameterList[1].ToString() == "0")
                    {
                        Article = ArticleType.Art69;
                        Frm.Text = "Verificar Artículo 69 " + Text + " Individual";
                    }
                       

                    if (m_ParameterList[1].ToString() == "1")
                    {
                        Article = ArticleType.Art69B;
                        Frm.Text = "Verificar Artículo 69-B " + Text + " Individual";
                    }

                    if (m_ParameterList[1].ToString() == "2")
                    {
                        Article = ArticleType.Art69BBis;
                        Frm.Text = "Verificar Artículo 69-B Bis " + Text + " Individual";
                    }

                }
                if (m_ParameterList.Count > 2)
                {
                    if (m_ParameterList[2] != null)
                    {
                        if (m_ParameterList[2].ToString() == "0")
                            Origin = OriginType.Excel;
                        else if (m_ParameterList[2].ToString() == "1")
                            Origin = OriginType.Systems;
                        else if (m_ParameterList[2].ToString() == "2")
                            Origin = OriginType.Both;
                    }
                }
                if (m_ParameterList.Count > 3)
                {
                    AutoMail = (m_ParameterList[3].ToString() == "1");
                }

                if (m_ParameterList.Count > 5)
                {
                    if (m_ParameterList[5].ToString() == "0")
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Totals;
                    else
                        TotalSave = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SaveInvoiceTotals.Invoices;
                }
                if (m_ParameterList.Count > 6)
                {
                    if (m_ParameterList[6].ToString() == "0")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Cat_Clientes;
                    else if (m_ParameterList[6].ToString() == "1")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxP;
                    else if (m_ParameterList[6].ToString() == "2")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.CxC;
                    else if (m_ParameterList[6].ToString() == "3")
                        InvoiceMod = LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule.Local;
                }

                Frm.TipoVerificacion = Type;
                Frm.CurrentArticle = Article;
                Frm.Origin = Origin;
                Frm.AutoMail = AutoMail;
                Frm.TotalSaves = TotalSave;
                Frm.InvoiceMod = InvoiceMod;
                Frm.OriginVer = CLS_Enums_Info.OriginVerification.SAT_DOF;
                performForm(Frm);
            }
            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Needs all five entries: [0] "0" 69, else 69-B; [1] "0" Cat_Clientes, "1" CxP, else CxC;
        /// [2] "0" no mail, else Si; [3] "0" keep file, else delete; [4] "0" Excel, "1" Systems,
        /// "2" Both, other values keep Excel. There is no detail or totals entry, so the indexes
        /// differ from PerformReporteCOncentrado; fewer than five entries throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        void PerformReporteCOncentrado2(List<String> m_ParameterList)
        {
            if (m_ParameterList != null)
            {
                xLNP180010 Formulario = new xLNP180010();

                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.ArticleType Article = ArticleType.Art69;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.InvoicesModule Modulo = InvoicesModule.Cat_Clientes;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.SendMail Envia = SendMail.No;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.DeleteFile Borra = DeleteFile.No;
                LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info.OriginType tipoOrigen = OriginType.Excel;

                if (m_ParameterList[0].ToString() == "0")
                    Article = ArticleType.Art69;
                else
                    Article = ArticleType.Art69B;

                if (m_ParameterList[1].ToString() == "0")
                    Modulo = InvoicesModule.Cat_Clientes;
                else if (m_ParameterList[1].ToString() == "1")
                    Modulo = InvoicesModule.CxP;
                else
                    Modulo = InvoicesModule.CxC;

                if (m_ParameterList[2].ToString() == "0")
                    Envia = SendMail.No;
                else
                    Envia = SendMail.Si;

                if (m_ParameterList[3].ToString() == "0")
                    Borra = DeleteFile.No;
                else
                    Borra = DeleteFile.Si;

                if (m_ParameterList[4].ToString() == "0")
                    tipoOrigen = OriginType.Excel;
                else if (m_ParameterList[4].ToString() == "1")
                    tipoOrigen = OriginType.Systems;
                else if (m_ParameterList[4].ToString() == "2")
                    tipoOrigen = OriginType.Both;


                // Only these five settings are set on the form; it has no detail level or totals
                // setting here.
                Formulario.Article = Article;
                Formulario.Modulo = Modulo;
                Formulario.DeleteFile = Borra;
                Formulario.SendMail = Envia;
                Formulario.OriginType = tipoOrigen;


                if (Article == ArticleType.Art69)
                    Formulario.Text = "Reporte Concentrado x Divisiones Artículo 69";
                else
                    Formulario.Text = "Reporte Concentrado x Divisiones Artículo 69B";
                performForm(Formulario);
            }

            else
            {
                MessageBox.Show("No se recibieron todos los parámetros necesarios", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Headless table check for another process listening on the pipe named by Server. Connect
        /// has no timeout, so it waits until that server pipe can be reached. Progress is sent as
        /// "[PROGRESS]n" and any exception as "[ERROR]:message"; the finally block then ends the
        /// process with code 0 in every case, errors included.
        /// </summary>
        void ChkAuto()
        {
            try
            {
                // Stored in the static field so that SendMessage, called through ProgressPercent
                // and from the catch block, writes to this connection.
                ClientStream = new NamedPipeClientStream(Server);
                CHKBlackListsNET ObjCHKBlackListsNET = new CHKBlackListsNET();
                ClientStream.Connect();
                // 0 is sent before the check itself runs and 100 once it has ended. In between,
                // handler events report real progress.
                ProgressPercent(0);
                // The handler is this class's ProgressPercent, so the check's own events go out in
                // the same "[PROGRESS]" format as the manual 0 and 100.
                ObjCHKBlackListsNET.ProgressPercent += new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_AssemblyStructure.ProgressPercentEventHandler(ProgressPercent);
                ObjCHKBlackListsNET.ExecuteAssemblyBookStructure();
                ProgressPercent(100);
            }
            catch (Exception Ex)
            {
                SendMessage(String.Format("[ERROR]:{0}", Ex.Message));
            }
            finally
            { Environment.Exit(0); }
        }

        /// <summary>
        /// Formats a percentage as "[PROGRESS]" followed by the number with no separator: 45
        /// becomes "[PROGRESS]45".
        /// </summary>
        private void ProgressPercent(Int32 Percent)
        {
            SendMessage("[PROGRESS]" + Percent.ToString());
        }

        /// <summary>
        /// Each message is one Write of its bytes, with no length prefix or terminator, so the
        /// reader has to split consecutive messages itself.
        /// </summary>
        private void SendMessage(string Message)
        {
            // Encoding.ASCII turns any character outside ASCII, such as the accented letters in
            // some error texts, into '?'.
            byte[] Buffer = Encoding.ASCII.GetBytes(Message);
            ClientStream.Write(Buffer, 0, Buffer.Length);
        }

        /// <summary>
        /// Applies a "[ProjectId=N]" entry, if the list has one, to GLOBAL.CONFIG the same way
        /// VerifySelectProject does, but reports problems by throwing. A project missing from both
        /// the local file and the license service, or a failed connection test, raises an exception
        /// that is rethrown with the prefix "ChangeConfig99Connection: ". Without such an entry
        /// nothing changes.
        /// </summary>
        private void ChangeConfig99Connection(List<String> paramList)
        {
            try
            {
                if (paramList != null && paramList.Count > 0)
                {
                    var param1 = paramList.Find(x => x.Contains("[ProjectId="));
                    if (!string.IsNullOrEmpty(param1))
                    {
                        // The first run of digits in the entry is taken as the id, so
                        // "[ProjectId=42]" gives "42". An entry with no digits gives an empty
                        // string, which Convert.ToInt32 rejects with FormatException, and the
                        // catch below rewraps it.
                        string idProject = System.Text.RegularExpressions.Regex.Match(param1, @"\d+").Value;
                        LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_ProjectInfo projectInfo = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_Project().GetProjectFromSys(Convert.ToInt32(idProject));
                        if (projectInfo == null)
                        {
                            using (LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.Service serv = new LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.Service())
                            {
                                serv.AuthSoapHdValue = new LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.AuthSoapHd();
                                serv.AuthSoapHdValue.UserName = LORVAVEX.PROCNASA.BusinessLayer.CLS_Encryption.Encrypt("license_user");
                                serv.AuthSoapHdValue.Password = LORVAVEX.PROCNASA.BusinessLayer.CLS_Encryption.Encrypt("<LICENSE_SERVICE_PASSWORD>");
                                LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService.CLS_ProjectInfo projectInfoService = serv.GetProject(Convert.ToInt32(idProject));
                                if (projectInfoService == null)
                                {
                                    // Thrown inside the using block, so the service object is
                                    // disposed before the catch below rewraps the message.
                                    throw new Exception(string.Format("No fue posible encontrar al proyecto [{0}] especificado en el Projects.sys", idProject));
                                }
                                projectInfo = new LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_ProjectInfo();
                                projectInfo.EstuderDatabase = projectInfoService.EstuderDatabsase;
                                projectInfo.PasswordDatabase = projectInfoService.PasswordDatabase;
                                projectInfo.EbookDatabase = projectInfoService.EbookDatabase;
                                projectInfo.PasswordPassword = projectInfoService.PasswordPassword;
                                projectInfo.ConfigurationName = projectInfoService.ConfigurationName;
                                projectInfo.PasswordServer = projectInfoService.PasswordServer;
                                projectInfo.PasswordUser = projectInfoService.PasswordUser;
                                projectInfo.IdSerial = 0;
                                projectInfo.Id = projectInfoService.Id;
                                projectInfo.LicenseObjectId = projectInfoService.LicenseObjectId;
                                projectInfo.LicenseSerial = string.Empty;
                            }
                        }

                        // From here the steps are the same as in VerifySelectProject: copy the
                        // fields, build the three connection strings with SQL login or integrated
                        // security, mirror them into CONN_STRING_*, and test the System string.
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder = projectInfo.EstuderDatabase;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass = projectInfo.PasswordDatabase;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem = projectInfo.EbookDatabase;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password = projectInfo.PasswordPassword;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.ProjectName = projectInfo.ConfigurationName;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server = projectInfo.PasswordServer;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username = projectInfo.PasswordUser;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseCode = projectInfo.IdSerial.ToString();
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.ProjectCode = projectInfo.Id.ToString();
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseObjectId = projectInfo.LicenseObjectId;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.LicenseSerial = projectInfo.LicenseSerial;

                        if (!string.IsNullOrEmpty(LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username))
                        {
                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem.ToString().Trim());

                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass.ToString().Trim());

                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString = String.Format("server={0};uid={1};pwd={2};database={3}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Username.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Password.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder.ToString().Trim());
                        }
                        else
                        {
                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbSystem.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());

                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbPass.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());

                            LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString = String.Format("Persist Security Info=False; Integrated Security=True; Initial Catalog={0}; Server={1}",
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.DbEstuder.ToString().Trim(),
                                LORVAVEX.PROCNASA.GLOBAL.CONFIG.Server.ToString().Trim());
                        }

                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_SIST = LORVAVEX.PROCNASA.GLOBAL.CONFIG.EstuderConnectionString;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_PASS = LORVAVEX.PROCNASA.GLOBAL.CONFIG.PassConnectionString;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_BOOK = LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString;
                        LORVAVEX.PROCNASA.GLOBAL.CONFIG.CLAVE_SISTEMA = BlackListsNET.Properties.Resources.ProgramName;

                        if (!SqlHelper.VerifyDatabaseConnection(LORVAVEX.PROCNASA.GLOBAL.CONFIG.SystemConnectionString))
                        {
                            // A failed test ends up as, for example, "ChangeConfig99Connection: No
                            // fue posible contectarse al proyecto especificado: 42" once the catch
                            // below adds its prefix.
                            throw new Exception(String.Format("No fue posible contectarse al proyecto especificado: {0}", idProject));
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Every failure in this method, the two thrown above included, leaves with this
                // prefix and only the original message text.
                throw new Exception("ChangeConfig99Connection: " + Ex.Message);
            }
        }

    }
}
