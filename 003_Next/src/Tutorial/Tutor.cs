using Next.Tutorial;
using Bellero.Yatagarasu;
using UnityEngine;

#pragma warning disable 1591

namespace Next.Tutorial
{
    /// <summary>体験版で行われるチュートリアルの各シーンごとに行われる個別の指導を抽象化した基底クラス。</summary>
    public abstract class Tutor
        : MonoBehaviour
    {}
}
