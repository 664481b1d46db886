// Stand-in for the maker's (LORVAVEX) framework background-work callback, written from its callers.
using System;
using System.Data;
using System.Threading;

namespace LORVAVEX.PROCNASA.BackgroundTask
{
    public class CLS_BackgroundResponseInfo
    {
        public string StepCustom { get; set; }
        public bool BoolValue { get; set; }
        public string MssgGral { get; set; }
        public string MssgDet { get; set; }
        public string MssgError { get; set; }
        public DataTable TableValue { get; set; }
        public string StrValue { get; set; }
        public int IntValue { get; set; }
        public object Obj { get; set; }
    }

    public class CLS_BackgroundResponse : EventArgs
    {
        public CLS_BackgroundResponse(CLS_BackgroundResponseInfo response)
        {
            Response = response;
        }

        public CLS_BackgroundResponseInfo Response { get; }
    }

    public class CLS_BackgroundCallBack
    {
        private readonly SynchronizationContext context;

        public event EventHandler<CLS_BackgroundResponse> GralCallBack;

        public CLS_BackgroundCallBack()
        {
            context = SynchronizationContext.Current;
        }

        public void FireEvent(CLS_BackgroundResponseInfo info)
        {
            CLS_BackgroundResponse response = new CLS_BackgroundResponse(info);
            if (context == null)
                GralCallBack?.Invoke(this, response);
            else
                context.Send(_ => GralCallBack?.Invoke(this, response), null);
        }
    }
}
