using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of TownFindMaterial master records.
    /// </summary>
    public interface IGetTownFindMaterialListListener
    {
        void OnGetTownFindMaterialList(List<TownFindMaterial> list);
    }
}
