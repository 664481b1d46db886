// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the base of a program's menu options.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    public class BaseMenuOptions
    {
        protected List<string> m_ParameterList;

        public BaseMenuOptions(string optionKey)
        {
            OptionKeys = optionKey;
        }

        public string OptionKeys { get; }

        public List<string> ParameterList
        {
            get => m_ParameterList;
            set => m_ParameterList = value;
        }

        public Form ParentForm { get; set; }

        public virtual void PerformOption()
        {
        }
    }
}
