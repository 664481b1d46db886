using System;
using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.PROCNASA.BackgroundTask;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process
{
    public class CLS_VerificationLNBL
    {
        private const string Verificacion = "General verification (BLAQ, BLAGBBIS, BLAD)";
        private const string Acciones = "Actions on verification results";

        public delegate void Callback(object sender, CLS_BackgroundResponseInfo e);

        public event Callback OnCallback;

        private readonly CLS_LorvavexProcess_Info process;
        private bool isAuto;
        private bool withForm;
        private bool withServer0;

        public CLS_VerificationLNBL(string s)
        {
        }

        public CLS_VerificationLNBL(CLS_LorvavexProcess_Info process, string s)
        {
            this.process = process;
        }

        public CLS_Enums_Info.VerificationType VerifyType { get; set; }
        public CLS_Enums_Info.ArticleType ArtType { get; set; }
        public CLS_Enums_Info.OriginType OriginType { get; set; }
        public CLS_Enums_Info.GeneralOrIndividual StyleType { get; set; }
        public string RFCs { get; set; }
        public bool AutoSend { get; set; }
        public CLS_Enums_Info.InvoicesModule InvoiceMod { get; set; }
        public CLS_Enums_Info.SaveInvoiceTotals SaveInvoice { get; set; }
        public CLS_Enums_Info.OriginVerification OriginVer { get; set; }
        public CLS_Enums_Info.SeeRFCIncidents SeeRFCIndidents { get; set; }

        public void SetIsAuto(bool value) { isAuto = value; }

        public void SetWithForm(bool value) { withForm = value; }

        public void SetWithServer0(bool value) { withServer0 = value; }

        public void Start()
        {
            throw new NotImplementedException(Verificacion);
        }

        public void LoadDefaultValues(CLS_Enums_Info.OriginType origin, int article, CLS_Enums_Info.VerificationType type)
        {
            throw new NotImplementedException(Verificacion);
        }

        public void SendResult(int idBitacora, CLS_Enums_Info.ArticleType article, DataTable sat, string para, string cc, DataTable dof, DataTable not, DataTable resumen)
        {
            throw new NotImplementedException(Acciones);
        }

        public void AcuseVerificacion(DataTable table, CLS_Enums_Info.ArticleType article, GridCheckBoxRowSelector selected, string fechaDescarga)
        {
            throw new NotImplementedException(Acciones);
        }

        public void CambiarEstatusInvestigacion(GridCheckBoxRowSelector selected, string estatus, CLS_Enums_Info.ArticleType article, CLS_Enums_Info.GeneralOrIndividual style, DataTable table)
        {
            throw new NotImplementedException(Acciones);
        }

        public void CambiarEstatusInvestigacionGeneral(GridCheckBoxRowSelector selected, string estatus)
        {
            throw new NotImplementedException(Acciones);
        }
    }
}
