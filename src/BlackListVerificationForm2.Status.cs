/*
 * Handles a ribbon button click that sets or clears the investigation status of the RFCs checked
 * in whichever tab is active, and disposes the form's designer components. The clicked item's
 * caption is matched against the rows of _dtEstatus to get the status text, and the "Remover
 * Estatus" row maps to an empty string, which means removal. Each tab has its own check-mark
 * selection. After a Yes confirmation, that selection is stored in its matching _TMP field and
 * passed with the status to VerificationBAL.CambiarEstatusInvestigacionGeneral. The DOF, Not and
 * Resumen tabs make that call only when CurrentArticle is Articulo69B, while SAT calls it
 * unconditionally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.WinForms.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.CLS_Enums_Info;
using System.Diagnostics.Eventing.Reader;
using LORVAVEX.MINETRA.WinForms;

namespace BlackListsNET.Forms
{
    public partial class BlackListVerificationForm2 : eBookGeneralRibbonForm
    {
        #region -- Metodos --

        private void ButtonEstatusG_ItemClick(object sender, ItemClickEventArgs e)
        {
            CLS_EstatusInvestigacionBAL EstatusBAL = new CLS_EstatusInvestigacionBAL();

            try
            {
                
                // _ALineaPregunta holds the confirmation question built below. _ALineaEstatus
                // stays empty if no row caption matches, so an unmatched click is handled exactly
                // like a removal.
                string _ALineaPregunta = string.Empty;
                string _ALineaEstatus = string.Empty;
                // The loop stops at the first row whose Estatus equals the caption, so if a
                // caption appears in several rows, the first one wins.
                foreach (DataRow dr in _dtEstatus.Rows)
                {
                    // The comparison is ordinal and case-sensitive against the item's visible
                    // caption text.
                    if (e.Item.Caption == dr["Estatus"].ToString())
                    {
                        // An empty status is the signal used by every tab branch below to ask the
                        // removal question instead of the change question.
                        _ALineaEstatus = string.Equals(dr["Estatus"].ToString(),"Remover Estatus") ? string.Empty : dr["Estatus"].ToString();
                        break;
                    }
                }
                // Exactly one tab branch runs. If the selected page is none of the four checked
                // here, the click does nothing.
                if (xtraTabControl.SelectedTabPage == xtraTabPageSAT)
                {
                    // The SAT tab uses TempGridCheckMarkSelectionIndividual. With nothing checked,
                    // only the warning at the end of this branch is shown.
                    if (TempGridCheckMarkSelectionIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(_ALineaEstatus))
                        {
                            // With 1 RFC checked, this gives "¿Desea Remover estatus a El RFC
                            // seleccionado? ". With 3 checked, it gives "¿Desea Remover estatus a
                            // Los [3] RFCs seleccionados?".
                            _ALineaPregunta = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        else
                        {
                            // With status "X" and 2 RFCs checked, this gives "¿Desea Cambiar al
                            // Estatus [X] Los [2] RFCs seleccionados?".
                            _ALineaPregunta = "¿Desea Cambiar al Estatus [" + _ALineaEstatus + "]" + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        // Answering No leaves both the _TMP field and the status untouched.
                        if (MessageBox.Show(_ALineaPregunta, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // This assigns the same selection object, not a snapshot, to the _TMP
                            // field before the update runs.
                            TempGridCheckMarkSelectionSATIndividual_TMP = TempGridCheckMarkSelectionIndividual;
                            // The SAT branch sends the change without checking CurrentArticle.
                            VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionIndividual, _ALineaEstatus);
                        }
                    }
                    
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageDOF)
                {
                    // The DOF tab follows the same steps using
                    // TempGridCheckMarkSelectionDOFIndividual.
                    if (TempGridCheckMarkSelectionDOFIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(_ALineaEstatus))
                        {
                            _ALineaPregunta = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        else
                        {
                            _ALineaPregunta = "¿Desea Cambiar al Estatus [" + _ALineaEstatus + "]" + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionDOFIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionDOFIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        if (MessageBox.Show(_ALineaPregunta, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TempGridCheckMarkSelectionDOFIndividual_TMP = TempGridCheckMarkSelectionDOFIndividual;
                            // For any other article, the confirmation still stores the _TMP field,
                            // but no status change is sent.
                            if (CurrentArticle == ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionDOFIndividual, _ALineaEstatus);
                            }
                        }
                    }
                    
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageNot)
                {
                    // The Not tab follows the same steps using
                    // TempGridCheckMarkSelectionNOTIndividual.
                    if (TempGridCheckMarkSelectionNOTIndividual.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(_ALineaEstatus))
                        {
                            _ALineaPregunta = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        else
                        {
                            _ALineaPregunta = "¿Desea Cambiar al Estatus [" + _ALineaEstatus + "]" + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionNOTIndividual.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionNOTIndividual.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        if (MessageBox.Show(_ALineaPregunta, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TempGridCheckMarkSelectionNOTIndividual_TMP = TempGridCheckMarkSelectionNOTIndividual;
                            // As in the DOF branch, the change is sent only for Articulo69B, after
                            // the _TMP field has already been set.
                            if (CurrentArticle == ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionNOTIndividual, _ALineaEstatus);
                            }
                        }
                    }
                    
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (xtraTabControl.SelectedTabPage == xtraTabPageResumen)
                {
                    // The Resumen tab uses the general selection,
                    // TempGridCheckMarkSelectionGeneral, rather than a per-tab individual one.
                    if (TempGridCheckMarkSelectionGeneral.SelectedCount > 0)
                    {
                        if (string.IsNullOrWhiteSpace(_ALineaEstatus))
                        {
                            _ALineaPregunta = "¿Desea Remover estatus a" + (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionGeneral.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        else
                        {
                            _ALineaPregunta = "¿Desea Cambiar al Estatus [" + _ALineaEstatus + "]" + (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? " El " : " Los ") + (TempGridCheckMarkSelectionGeneral.SelectedCount == 1 ? "RFC seleccionado? " : "[" + TempGridCheckMarkSelectionGeneral.SelectedCount.ToString() + "] RFCs seleccionados?");
                        }
                        if (MessageBox.Show(_ALineaPregunta, "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TempGridCheckMarkSelectionGeneral_TMP = TempGridCheckMarkSelectionGeneral;
                            // Only Articulo69B reaches the update call here. Other articles stop
                            // after the _TMP assignment.
                            if (CurrentArticle == ArticleType.Articulo69B)
                            {
                                VerificationBAL.CambiarEstatusInvestigacionGeneral(TempGridCheckMarkSelectionGeneral, _ALineaEstatus);
                            }
                        }
                    }
                    
                    else
                    {
                        MessageBox.Show("No se ha seleccionado RFCs", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the status lookup, the dialogs or the update call ends up
                // here and is reported only by its message, so the click handler never throws.
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } 
        }

        /// <summary>
        /// This is the standard Windows Forms dispose pattern for this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no components, so it is disposed
            // only on an explicit dispose and only if it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form is always disposed, whether the call comes from Dispose or from the
            // finalizer.
            base.Dispose(disposing);
        }

        #endregion -- Metodos --

        #region -- Eventos de pagina --

        #endregion -- Eventos de página --

        #region -- Eventos de elementos --

        #endregion -- Eventos de elementos -- 
    }
}
