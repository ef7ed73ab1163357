/*
 * Receives OnAnimationEvent messages and ignores them, since the handler body is empty.
 */
using UnityEngine;
namespace Next
{
    public class DummyAnimationEventReceiver : MonoBehaviour
    {
        protected void OnAnimationEvent(AnimationEventParameter parameter)
        {
        }
    }
}
