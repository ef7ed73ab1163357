/*
 * Calls an action on each shared material of every Renderer under the target, inactive children
 * included.
 */
using UnityEngine;
using UnityEngine.Events;
namespace Next.Character
{
    public static class MaterialChangerExtensions
    {
        public static void ExecuteActionToMaterials(this GameObject target, UnityAction<Material> action)
        {
            Renderer[] componentsInChildren = target.GetComponentsInChildren<Renderer>(true);
            foreach (Renderer renderer in componentsInChildren)
            {
                Material[] sharedMaterials = renderer.sharedMaterials;
                foreach (Material obj in sharedMaterials)
                {
                    // A material used in several slots or renderers is passed once per use.
                    action(obj);
                }
            }
        }
    }
}
