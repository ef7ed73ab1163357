using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Tutorial master records.
    /// </summary>
    public interface IGetTutorialListListener
    {
        void OnGetTutorialList(List<Tutorial> list);
    }
}
