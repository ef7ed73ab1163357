/*
 * A MonoBehaviour whose Awake, Start, OnDestroy and Update bodies are empty, so adding it to a
 * GameObject changes nothing.
 */
using UnityEngine;

using static Constant;

namespace Next
{
    public class ArenaBattleLogCreater : MonoBehaviour
    {
        #region Unity Methods

        protected void Awake()
        {
        }

        protected void Start()
        {
        }

        protected void OnDestroy()
        {
        }

        protected void Update()
        {
        }

        #endregion Unity Methods
    }
}
