using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of TutorialProvision master records.
    /// </summary>
    public interface IGetTutorialProvisionListListener
    {
        void OnGetTutorialProvisionList(List<TutorialProvision> list);
    }
}
