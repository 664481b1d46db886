/*
 * Passes the general configuration through to CLS_ConfiguracionLN_DAL, creating a new DAL object
 * per call. ValidateBook reports whether BL_ConfiguracionGeneral exists, and the get and save
 * methods hand the info object over unchanged.
 */
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig
{
    public class CLS_ConfiguracionLNBAL
    {
        public bool ValidateBook()
        {
            return new CLS_ConfiguracionLN_DAL().ExisteTabla("BL_ConfiguracionGeneral");
        }

        public CLS_ConfiguracionLNInfo GetGeneralConfigInfo()
        {
            return new CLS_ConfiguracionLN_DAL().GetGeneralConfigInfo();
        }

        public void SaveGeneralConfigInfo(CLS_ConfiguracionLNInfo configInfo)
        {
            new CLS_ConfiguracionLN_DAL().SaveGeneralConfigInfo(configInfo);
        }
    }
}
