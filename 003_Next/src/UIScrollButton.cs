/*
 * Holds an inspector list of position tweens and has no behaviour of its own.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
public class UIScrollButton : MyMonoBehaviour {
	[SerializeField] private List<TweenPosition>scrollObject;
}
}
