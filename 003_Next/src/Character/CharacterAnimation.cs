/*
 * Declares a path-and-name contract for animations and the two material fade kinds.
 */
using UnityEngine;

namespace Next.Character {
    public interface IAnimationInformation {
        string GetPath();
        string GetName();
    }

    public enum MaterialFadeType {
        ColorAlpha,
        Transparency,
    }
}
