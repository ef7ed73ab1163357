using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Skill master records.
    /// </summary>
    public interface IGetSkillListListener
    {
        void OnGetSkillList(List<Skill> list);
    }
}
