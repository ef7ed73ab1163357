using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// NEW称号画面のUI
    /// </summary>
    public class UINewTitleBatch : UINewAnnounceBatch
    {
    }
}
