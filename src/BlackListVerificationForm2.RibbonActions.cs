/*
 * Handles the ribbon commands and tab switches of the blacklist verification form. Each command
 * handler checks which tab is selected (SAT, DOF, Notificaciones or Resumen) and reads that tab's
 * check-mark selection. It then hands the tab's table, the article type and the chosen rows to
 * VerificationBAL, or opens a child form or a Guardata process. The tab tests are separate if
 * statements, so only the branch for the selected tab runs. xtraTabControl_SelectedPageChanged
 * enables or disables the same ribbon items, so which commands can be clicked depends on the tab.
 * All handlers except the Guardata one catch exceptions and show the message in a message box.
 */
using BlackListsNET.Forms.Digitalizador;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.MINETRA.WinForms.eBook;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Asks CLS_HistorialVerificacionArticulo69BAL for the latest history record of
        /// CurrentArticle in the given general-or-individual style and returns its Id. It returns 0
        /// when no record exists, so 0 stands for "no previous entry".
        /// </summary>
        private int GetLastBitacora(CLS_Enums_Info.GeneralOrIndividual _Style)
        {
            CLS_HistorialVerificacionArticulo69Info def = new CLS_HistorialVerificacionArticulo69Info();
            def = new CLS_HistorialVerificacionArticulo69BAL("").GetLastHistorial(CurrentArticle, _Style);
            // A null result means no history exists for this article and style.
            if (def != null)
            {
                return def.Id;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends the acknowledgement for the checked RFCs of the active tab. Each of the SAT, DOF
        /// and Notificaciones tabs needs at least one checked row. With none checked, an error box
        /// is shown and nothing is sent. On the summary tab nothing is sent; the button is only
        /// disabled.
        /// </summary>
        private void barButtonItemAcuse_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionIndividual.SelectedCount > 0)
                    {
                        // Each tab acknowledges against its own table, selection and download
                        // date.
                        VerificationBAL.AcuseVerificacion(DTIndividual, CurrentArticle, TempGridCheckMarkSelectionIndividual, LabelFechaDescargaSAT.Text);

                    }
                    else
                    {
                        // An empty selection stops here with an error, so VerificationBAL is never
                        // called with zero rows.
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFIndividual.SelectedCount > 0)
                    {
                        VerificationBAL.AcuseVerificacion(DtDOF, CurrentArticle, TempGridCheckMarkSelectionDOFIndividual, labelControlDateDescargaDOF.Text);

                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTIndividual.SelectedCount > 0)
                    {
                        VerificationBAL.AcuseVerificacion(DtNot, CurrentArticle, TempGridCheckMarkSelectionNOTIndividual, labelControlDateDescargaNOT.Text);

                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The summary tab has no acknowledgement. The button stays disabled until
                // xtraTabControl_SelectedPageChanged re-enables it, which happens only when Acuse
                // is true.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageResumen)
                {
                    barButtonItemAcuse.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                // Exceptions from the business layer are shown with their own message and are not
                // rethrown, so the form stays open.
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared click handler for the investigation-status menu items. The clicked item's caption
        /// picks the status from _dtEstatus. The user confirms, and then the status is changed or
        /// removed for the checked rows of the active tab.
        /// </summary>
        private void ButtonTEMP_ItemClick(object sender, ItemClickEventArgs e)
        {
            CLS_EstatusInvestigacionBAL cLS_EstatusInvestigacionBAL = new CLS_EstatusInvestigacionBAL();
            try
            {

                // quest holds the confirmation text shown before any change is made.
                string quest = string.Empty;
                string estatus = string.Empty;
                // The first row whose Estatus equals the caption wins. If no row matches, estatus
                // stays empty and the handler follows the same removal path as "Remover Estatus".
                foreach (DataRow dr in _dtEstatus.Rows)
                {
                    if (e.Item.Caption == dr["Estatus"].ToString())
                    {
                        // The "Remover Estatus" entry maps to an empty string. The
                        // IsNullOrWhiteSpace checks below use that empty string to ask about
                        // removing the status, and it is passed to CambiarEstatusInvestigacion as
                        // the new status.
                        estatus = string.Equals(dr["Estatus"].ToString(), "Remover Estatus") ? string.Empty : dr["Estatus"].ToString();
                        break;
                    }
                }

 
                // The SAT tab passes CurrentArticle as the article. The DOF and Notificaciones
                // tabs instead pass the fixed DOF or NOT article, and only when CurrentArticle is
                // Art69B.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(estatus))
                        {
                            // The wording follows the selection count. With 1 row: "¿Desea Remover
                            // estatus a El RFC seleccionado? ". With 3 rows: "¿Desea Remover
                            // estatus a Los [3] RFCs seleccionados?".
                            quest = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");

                        }
                        else
                        {
                            // Example with 2 rows: "¿Desea Cambiar al Estatus [<estatus>] Los [2]
                            // RFCs seleccionados?", with the status text placed in brackets.
                            quest = "¿Desea Cambiar al Estatus [" + estatus + "]" + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }

               

                        // Only Yes applies the change. No, or closing the box, leaves the rows
                        // untouched.
                        if (MessageBox.Show(quest, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Applies the status in individual mode against the SAT table
                            // DTIndividual, using the checked rows of the SAT grid.
                            VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionIndividual, estatus, CurrentArticle, CLS_Enums_Info.GeneralOrIndividual.individual, DTIndividual);

                        }
                    }
                    else
                    {
                        // With no checked rows no prompt is shown, only this error.
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The DOF tab builds the same prompts from its own selection count.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(estatus))
                        {
                            quest = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");

                        }
                        else
                        {
                            quest = "¿Desea Cambiar al Estatus [" + estatus + "]" + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }


                        if (MessageBox.Show(quest, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                           // When CurrentArticle is not Art69B, answering Yes on the DOF tab does
                           // nothing and shows no message.
                           if(CurrentArticle == CLS_Enums_Info.ArticleType.Art69B)
                            {
                                // The article passed here is DOF rather than CurrentArticle,
                                // together with the DOF table DtDOF.
                                VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionDOFIndividual, estatus,  CLS_Enums_Info.ArticleType.DOF, CLS_Enums_Info.GeneralOrIndividual.individual, DtDOF);

                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
               


                }

                // The Notificaciones tab repeats the DOF logic with its own selection and table.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(estatus))
                        {
                            quest = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");

                        }
                        else
                        {
                            quest = "¿Desea Cambiar al Estatus [" + estatus + "]" + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }


                        if (MessageBox.Show(quest, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // As on the DOF tab, this change is applied only when the current
                            // article is Art69B.
                            if (CurrentArticle == CLS_Enums_Info.ArticleType.Art69B)
                            {
                                // The article passed here is NOT, together with the notifications
                                // table DtNot.
                                VerificationBAL.CambiarEstatusInvestigacion(TempGridCheckMarkSelectionNOTIndividual, estatus, CLS_Enums_Info.ArticleType.NOT, CLS_Enums_Info.GeneralOrIndividual.individual, DtNot);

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
                // Any failure is reported with its message. A change that was already made is not
                // undone here.
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Opens the Guardata invoice subset for exactly one checked RFC on any tab, including the
        /// summary tab. The handler first checks that a satellite named "Guardata" is registered
        /// and that the subset configuration "SubSetFactByPagosGuardata_LN" exists.
        /// </summary>
        private void barButtonItemComprobantesGuardata_ItemClick(object sender, ItemClickEventArgs e)
        {
            CLS_SatelliteBAL cls_SatelliteBal = new CLS_SatelliteBAL();
            CLS_SatelliteInfo SatGuardata;
            // GetSatellite returns null when Guardata is not registered, which leads to the else
            // branch at the end.
            if ((SatGuardata = cls_SatelliteBal.GetSatellite("Guardata")) != null)
            {
                CLS_SubsetInfo subSetInfo = new CLS_SubSet().GetSubSetConfiguration("SubSetFactByPagosGuardata_LN");

                // A missing subset stops the handler with a hint to run the CHK BlackLists
                // process.
                if (subSetInfo == null)
                {
                    MessageBox.Show("No se encuentra el subconjunto, favor de ejecutar el CHK BlackLists.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The button definition is built in code rather than read from configuration. Its
                // OptionTypeId is the found subset's Id. Its MinetraParameters name FILTER_PARM01
                // and FILTER_PARM02, the same keys used in the hashtable built for each tab.
                CLS_ButtonInfo us = new CLS_ButtonInfo();

                us.MinetraOptionType = CLS_OptionTypeInfo.eMinetraElement.SubSet;
                us.MinetraParameters = "FILTER_PARM01=&RFC;FILTER_PARM02=&ORIGEN";
                us.Description = "Visualizar facturas de RFC en Guardata";
                us.Enabled = true;
                us.Id = 10000;
                us.IdConfiguracion = 1;
                us.OptionTypeId = subSetInfo.Id.ToString();
                us.Order = 1;
                us.ProcessType = CLS_ButtonInfo.eType.SubSet;
                us.ProgramName = "Subset_F_Guardata";
                us.ProgramSectionName = "";
                us.Prompt = "FacturaxRFC_Guardata";

                // Each tab requires exactly one checked row. Zero rows, or two or more, both lead
                // to the same "one at a time" message.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionIndividual != null && TempGridCheckMarkSelectionIndividual.SelectedCount == 1)
                    {
                        Hashtable parameters = new Hashtable();
                        // The checked row is read as a DataRowView, so the grid's data source must
                        // have RFC and Origen columns. FILTER_PARM01 gets the RFC value and
                        // FILTER_PARM02 gets the Origen value.
                        parameters.Add("FILTER_PARM01", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionIndividual.GetSelectedRow(0))["RFC"].ToString());
                        parameters.Add("FILTER_PARM02", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionIndividual.GetSelectedRow(0))["Origen"].ToString());
                        // A new CLS_Process runs the subset with the built definition and the two
                        // filter values.
                        new CLS_Process().ExecuteProcess(us, parameters);
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFIndividual != null && this.TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1)
                    {
                        Hashtable parameters = new Hashtable();
                        parameters.Add("FILTER_PARM01", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0))["RFC"].ToString());
                        parameters.Add("FILTER_PARM02", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0))["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(us, parameters);
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTIndividual != null && this.TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1)
                    {
                        Hashtable parameters = new Hashtable();
                        parameters.Add("FILTER_PARM01", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0))["RFC"].ToString());
                        parameters.Add("FILTER_PARM02", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0))["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(us, parameters);
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }

                // The summary tab reads TempGridCheckMarkSelectionGeneral, the general grid's
                // selection, instead of an individual one.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageResumen)
                {
                    if (TempGridCheckMarkSelectionGeneral != null && this.TempGridCheckMarkSelectionGeneral.SelectedCount == 1)
                    {
                        Hashtable parameters = new Hashtable();
                        parameters.Add("FILTER_PARM01", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))["RFC"].ToString());
                        parameters.Add("FILTER_PARM02", ((System.Data.DataRowView)this.TempGridCheckMarkSelectionGeneral.GetSelectedRow(0))["Origen"].ToString());
                        new CLS_Process().ExecuteProcess(us, parameters);
                    }
                    else
                    {
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }
            }
            else
            {
                // When Guardata is not registered, the check marks on all four grids are cleared
                // after the message is shown.
                MessageBox.Show("No se encuentra instalado Guardata", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TempGridCheckMarkSelectionIndividual.ClearSelection();
                TempGridCheckMarkSelectionDOFIndividual.ClearSelection();
                TempGridCheckMarkSelectionNOTIndividual.ClearSelection();
                TempGridCheckMarkSelectionGeneral.ClearSelection();
            }
        }

        /// <summary>
        /// Opens ScannerForm so documents can be attached to one checked RFC. The form receives the
        /// RFC, an origin type taken from the Origen column, and the article. The article is
        /// CurrentArticle on the SAT tab, DOF on the DOF tab and NOT on the Notificaciones tab.
        /// </summary>
        private void DigitalizacionbarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string _RFC = string.Empty;
            string _Origen = string.Empty;
            // The origin type starts as none and stays none unless Origen is PROVEEDORES or
            // CLIENTES.
            CLS_Enums_Info.OriginType _OriginType = CLS_Enums_Info.OriginType.none;
            CLS_Enums_Info.ArticleType articleType = CurrentArticle;
            try
            {
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageSAT)
                {
                    if (TempGridCheckMarkSelectionIndividual != null)
                    {
                        // With zero rows this warning appears, and then the else branch below also
                        // shows the "one at a time" warning and returns. The user therefore sees
                        // two messages.
                        if (TempGridCheckMarkSelectionIndividual.SelectedCount == 0)
                            MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionIndividual != null && TempGridCheckMarkSelectionIndividual.SelectedCount == 1)
                    {
                        _RFC = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionIndividual.GetSelectedRow(0))["RFC"].ToString();
                        _Origen = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionIndividual.GetSelectedRow(0))["Origen"].ToString();
                        // An empty Origen stops the handler. Any non-empty value is accepted, but
                        // only PROVEEDORES or CLIENTES, in any letter case, set a specific origin
                        // type.
                        if (!string.IsNullOrEmpty(_Origen))
                        {
                           
                            // The comparison is done after ToUpper, so "Proveedores" and
                            // "proveedores" both map to proveedores.
                            if (_Origen.ToUpper() == "PROVEEDORES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.proveedores;
                            }
                            if (_Origen.ToUpper() == "CLIENTES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.clientes;
                            }

                        }
                        else
                        {
                            MessageBox.Show("El RFC seleccionado no tiene origen", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // This path is taken for more than one checked row, for zero rows after
                        // the earlier warning, and when the selection object is null.
                        MessageBox.Show("Solo se puede seleccionar un RFC ala vez para adjuntar documentos", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                {
                    if (TempGridCheckMarkSelectionDOFIndividual != null)
                    {
                        if (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 0)
                            MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionDOFIndividual != null && TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1)
                    {
                        _RFC = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0))["RFC"].ToString();
                        _Origen = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0))["Origen"].ToString();
                        if (!string.IsNullOrEmpty(_Origen))
                        {
                            // On the DOF tab the scanner is opened for the DOF article instead of
                            // CurrentArticle.
                            articleType = CLS_Enums_Info.ArticleType.DOF;
                            if (_Origen.ToUpper() == "PROVEEDORES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.proveedores;
                            }
                            if (_Origen.ToUpper() == "CLIENTES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.clientes;
                            }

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

                if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (TempGridCheckMarkSelectionNOTIndividual != null)
                    {
                        if (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 0)
                            MessageBox.Show("No se ha seleccionado un RFC", "Digitalizar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (TempGridCheckMarkSelectionNOTIndividual != null && TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1)
                    {
                        _RFC = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0))["RFC"].ToString();
                        _Origen = ((System.Data.DataRowView)this.TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0))["Origen"].ToString();
                        if (!string.IsNullOrEmpty(_Origen))
                        {
                            // On the Notificaciones tab the scanner is opened for the NOT article.
                            articleType = CLS_Enums_Info.ArticleType.NOT;
                            if (_Origen.ToUpper() == "PROVEEDORES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.proveedores;
                            }
                            if (_Origen.ToUpper() == "CLIENTES")
                            {
                                _OriginType = CLS_Enums_Info.OriginType.clientes;
                            }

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
                // On the summary tab no branch runs, so the scanner would get an empty RFC and the
                // none origin. xtraTabControl_SelectedPageChanged disables this button on that
                // tab.
                ScannerForm frm = new ScannerForm();
                frm.RFC = _RFC;
                frm.Origen = _OriginType;
                frm.Articulo = articleType;
                // The scanner is shown modally, so this handler resumes only after the scanner
                // form is closed.
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // The handler name is prefixed to the exception text so the message shows where it
                // came from.
                MessageBox.Show("DigitalizacionbarLargeButtonItem_ItemClick: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the official-notice history for one checked row. The history form is opened with
        /// its grid's find filter set to that row's OFICIO value.
        /// </summary>
        private void barButtonItemHistorialO_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Official-notice history is offered only for the DOF and Notificaciones tabs,
                // whose rows are read for OFICIO.
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF || xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                {
                    if (xtraTabControl.SelectedTabPage == this.xtraTabPageDOF)
                    {
                        // Exactly one checked row is required, and the grid's source must have an
                        // OFICIO column.
                        if (TempGridCheckMarkSelectionDOFIndividual != null && TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1)
                        {
                            OfficeHistoryForm frm = new OfficeHistoryForm();
                            // The OFICIO value is wrapped in double quotes so the DevExpress find
                            // panel searches for it as a single phrase. For example, OFICIO "500
                            // 05 2020" becomes the filter text "\"500 05 2020\"", which is not
                            // split at the spaces.
                            frm.gridViewOficial.FindFilterText = "\"" + ((System.Data.DataRowView)this.TempGridCheckMarkSelectionDOFIndividual.GetSelectedRow(0))["OFICIO"].ToString() + "\"";
                            // The history form is shown modally and starts already filtered to
                            // that notice.
                            frm.ShowDialog();

                        }
                        else
                        {
                            MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                    if (xtraTabControl.SelectedTabPage == this.xtraTabPageNot)
                    {
                        if (TempGridCheckMarkSelectionNOTIndividual != null && TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1)
                        {
                            NotificationHistoryForm frm = new NotificationHistoryForm();
                            // Same quoting as the DOF history, filtering the notification history
                            // by the row's OFICIO.
                            frm.gridViewOficial.FindFilterText = "\"" + ((System.Data.DataRowView)this.TempGridCheckMarkSelectionNOTIndividual.GetSelectedRow(0))["OFICIO"].ToString() + "\"";
                            frm.ShowDialog();

                        }
                        else
                        {
                            MessageBox.Show("Solo se puede seleccionar un RFC ala vez", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                }
                else
                {
                    // The SAT and summary tabs only get this notice; no form is opened.
                    MessageBox.Show("Esta opcion es solo para el DOF o Notificaciones", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            }
            catch (Exception ex)
            {
                // Errors are shown prefixed with the handler name.
                MessageBox.Show("barButtonItemHistorialO_ItemClick: " + ex.Message, "Eror", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the ribbon in line with the active tab. The summary tab allows only the general
        /// status command. The detail tabs allow digitizing and the investigation-status menu but
        /// not the general status command.
        /// </summary>
        private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                if (xtraTabControl.SelectedTabPage == this.xtraTabPageResumen)
                {
                    DigitalizacionbarLargeButtonItem.Enabled = false;
                    // The acknowledgement is turned off on the summary tab, matching the check in
                    // barButtonItemAcuse_ItemClick.
                    barButtonItemAcuse.Enabled = false;

                    EstInvestbarSubItem.Enabled = false;
                    // The general status button is the only one of these four items enabled on the
                    // summary tab.
                    barButtonItemEstatusG.Enabled = true;
                }
                else
                {
                    DigitalizacionbarLargeButtonItem.Enabled = true;
                    // The acknowledgement is re-enabled only when Acuse is true. When Acuse is
                    // false, the button keeps its previous state, which after a visit to the
                    // summary tab is disabled.
                    if (Acuse)
                        barButtonItemAcuse.Enabled = true;

                    EstInvestbarSubItem.Enabled = true;
                    // The general status button is turned off again on every detail tab.
                    barButtonItemEstatusG.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors while switching tabs are shown with the handler name and do not block the
                // switch.
                MessageBox.Show("xtraTabControl_SelectedPageChanged: " + ex.Message, "Eror", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
