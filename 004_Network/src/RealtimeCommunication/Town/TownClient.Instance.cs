using RealtimeCommunication.MessageModels;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using UnityEngine;
using WebSocketSharp;

namespace RealtimeCommunication.Town
{
    /// <summary>
    /// インスタンス
    /// </summary>
    public partial class TownClient
    {
        /// <summary>
        /// A single static instance is used: the most recent Awake replaces it and OnDestroy clears
        /// it when it still refers to the client being destroyed.
        /// </summary>
        private static TownClient instance;

        private void Awake()
        {
            // 基底クラスのメソッドを無理やり呼び出す。(Coroutineではないので、本来は不要だが統一感が無くなるので呼び出しておく)
            this.OptionalCallBaseClassMethod("Awake", new object[0]);

            instance = this;
        }
        
        private void OnDestroy()
        {
            try
            {
                // The base OnDestroy runs even if clearing the instance throws.
                if (ReferenceEquals(instance, this))
                {
                    instance = null;
                }
            }
            finally
            {
                // 基底クラスのメソッドを無理やり呼び出す。
                this.OptionalCallBaseClassMethod("OnDestroy", new object[0]);
            }
        }
    }
}
