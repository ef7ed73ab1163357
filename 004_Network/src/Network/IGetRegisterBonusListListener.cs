using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of RegisterBonus master records.
    /// </summary>
    public interface IGetRegisterBonusListListener
    {
        void OnGetRegisterBonusList(List<RegisterBonus> list);
    }
}
