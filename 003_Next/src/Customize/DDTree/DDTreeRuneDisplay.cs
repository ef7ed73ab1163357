/*
 * Holds inspector-assigned labels for red, green and blue rune counts and a key string; it has no
 * behavior of its own.
 */
using UnityEngine;

#pragma warning disable 0649
#pragma warning disable 0414

namespace Next.Customize.DDTree
{
    public class DDTreeRuneDisplay : MonoBehaviour
    {
        [SerializeField]
        UILabel LabelForRedRuneCount;

        [SerializeField]
        UILabel LabelForGreenRuneCount;

        [SerializeField]
        UILabel LabelForBlueRuneCount;

        [SerializeField]
        string KeyForRuneCount;
    }
}
