using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of ResultCode master records.
    /// </summary>
    public interface IGetResultCodeListListener
    {
        void OnGetResultCodeList(List<ResultCode> list);
    }
}
