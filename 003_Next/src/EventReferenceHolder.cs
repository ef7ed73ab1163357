/*
 * Base component that only stores a public list of EventDelegate callbacks, hidden in the
 * Inspector, with no play-state handling.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 再生状態の管理なしにEventDelegateを保持できるクラス 
    /// </summary>
    public abstract class EventReferenceHolder : MonoBehaviour
    {
        [HideInInspector]
        public List<EventDelegate> onFinished = new List<EventDelegate>();
    }
}
