/*
 * Gives a sprite a duplicate of its atlas whose cloned material uses the configured shader, so the
 * original atlas is left unchanged. All instances share one cache, keyed first by shader and then
 * by original atlas, so sprites with the same pair reuse a single duplicate. The duplicates are
 * destroyed when the last remaining instance is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0649

namespace Next
{
    [RequireComponent(typeof(UISprite))]
    public class ShaderChanger : SharedMonoBehaviour<ShaderChanger>
    {
        [SerializeField]
        Shader Shader;

        Dictionary<Shader, Dictionary<UIAtlas, UIAtlas>> atlases;

        UISprite sprite;

        // === Event ===
        protected override void Awake()
        {
            base.Awake();

            sprite = GetComponent<UISprite>();

            // First is set by base.Awake, which must run before this line. The first instance
            // creates the cache, and each later instance takes a reference to it.
            if (this == First)
            {
                atlases = new Dictionary<Shader, Dictionary<UIAtlas, UIAtlas>>();
            }
            else
            {
                atlases = First.atlases;
            }

            Dictionary<UIAtlas, UIAtlas> atlasByMat;
            if (!atlases.TryGetValue(Shader, out atlasByMat))
            {
                atlasByMat = new Dictionary<UIAtlas, UIAtlas>();
                atlases.Add(Shader, atlasByMat);
            }

            var originalAtlas = sprite.atlas;
            UIAtlas dupeAtlas;
            if (!atlasByMat.TryGetValue(originalAtlas, out dupeAtlas))
            {
                var inst = Instantiate(sprite.atlas.gameObject); 

                // This flag is cleared in OnDestroy before the duplicate is destroyed.
                inst.hideFlags = HideFlags.HideInHierarchy; 
                dupeAtlas = inst.GetComponent<UIAtlas>();

                // The material is also cloned, so setting its shader does not change the original
                // atlas's material.
                var mat = Instantiate(dupeAtlas.spriteMaterial);
                mat.shader = Shader;
                dupeAtlas.spriteMaterial = mat;

                atlasByMat.Add(originalAtlas, dupeAtlas);
            }
            sprite.atlas = dupeAtlas;
        }

        protected override void OnDestroy()
        {
            try
            {
                // Next equals this only when no other instance is left in the ring. That test
                // holds here because base.OnDestroy has not yet unlinked this instance.
                if (this.Next == this)
                {
                    foreach (var atlasByMat in atlases.Values)
                    {
                        foreach (var atlas in atlasByMat.Values)
                        {
                            if (atlas == null)
                                continue;

                            atlas.gameObject.hideFlags = HideFlags.None; ;
                            Destroy(atlas.gameObject);
                        }
                    }
                }
            }
            finally
            {
                base.OnDestroy();
            }
        }
    }
}
