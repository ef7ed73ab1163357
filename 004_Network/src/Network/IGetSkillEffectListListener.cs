using Model.Master;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of SkillEffect master records.
    /// </summary>
    public interface IGetSkillEffectListListener
    {
        void OnGetSkillEffectList(List<SkillEffect> list);
    }
}
