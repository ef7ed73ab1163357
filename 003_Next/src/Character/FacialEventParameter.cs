/*
 * Asset holding the list of facial animation tracks for one event.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next.Character
{
    public class FacialEventParameter : ScriptableObject
    {
        public List<FacialAnimationTrack> Tracks = new List<FacialAnimationTrack>();
    }
}
