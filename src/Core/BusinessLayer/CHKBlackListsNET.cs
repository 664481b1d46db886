using System;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    public class CHKBlackListsNET : CLS_AssemblyStructure
    {
        public void ExecuteAssemblyBookStructure()
        {
            throw new NotImplementedException("Table check (BLAA, CHKAUTO) and the general configuration (BLAE, BLAK, main-window Load)");
        }
    }
}
