using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of ResistGroup master records.
    /// </summary>
    public interface IGetResistGroupListListener
    {
        void OnGetResistGroupList(List<ResistGroup> list);
    }
}
