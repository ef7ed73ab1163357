using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// NEW戦績画面のUI
    /// </summary>
    public class UINewAchievementBatch : UINewAnnounceBatch
    {
    }
}
