/*
 * Maps an interpolation factor to a Vector3 position.
 */
using UnityEngine;

namespace Next.MiniGames {
    public interface IInterpolator {
        Vector3 Interpolate(float factor);
    }
}
