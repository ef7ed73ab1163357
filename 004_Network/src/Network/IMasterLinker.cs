/*
 * Master data lifecycle: Load and Replace report completion through a callback, while Clear takes
 * none.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
namespace Network
{
    public interface IMasterLinker
    {
        void Load(Action OnCompleted);
        void Replace(List<object> Data, Action OnCompleted);
        void Clear();
    }
}
