using System;

namespace BlackListsNETCore
{
    public class CLS_Execute
    {
        private const string Titulo = "Stored invoices by id (VERXML*, DESCXML*, VERPDF*, DESCPDF*) and CLS_Execute";

        public void GetParameters()
        {
            throw new NotImplementedException(Titulo);
        }

        public void ExecuteOption(string key, string commandLine, string directory)
        {
            throw new NotImplementedException(Titulo);
        }
    }
}
