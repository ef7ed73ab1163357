/*
 * Wakes this GameObject's Rigidbody2D every frame so it never stays asleep, whatever its sleeping
 * mode; without a Rigidbody2D nothing happens.
 */
namespace Next
{
    using UnityEngine;

    /// <summary>
    /// スクリプトが貼り付けられているGameObjectのRigidbody2Dを
    /// インスペクタ上のSleepingPolicyの値に関わらず常にスリープ状態を解除させる。
    ///
    /// スリープ状態とは、Rigidbody2Dの休眠機能の状態のことで、Rigidbody2Dで何かしらの処理を行っても
    /// スリープ(休眠)状態にいる限りは、何かしらの処理が起動しない状態のこと
    /// </summary>
    internal sealed class AlwaysWakeUpForRigidbody2D : MonoBehaviour
    {
        private void Update()
        {
            // Looked up each frame rather than cached, so a body added later is still woken.
            var rigidbody = GetComponent<Rigidbody2D>();
            
            if (rigidbody != null)
            {
                rigidbody.WakeUp();
            }
        }
    }
}
