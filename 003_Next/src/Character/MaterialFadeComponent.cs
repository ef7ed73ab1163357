/*
 * Records what is needed to fade each material on a character: its instance ID, its render queue,
 * whether it uses one of the two opaque character shaders, the fade method and the starting alpha.
 * MaterialFadeReference.Initialize collects the object's materials once, builds one
 * MaterialFadeInstance per material and exposes both lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next.Character
{
    public struct MaterialFadeInstance
    {
        public int instanceID;
        public bool replacement;
        public MaterialFadeType fadeType;
        public float alphaValue;
        public int renderQueue;

        /// <summary>
        /// The opaque face and body shaders fade by transparency, starting from alpha 1. Their
        /// transparent variants also fade by transparency, starting from the material's current
        /// transparency property. Any other shader fades through the alpha of its main color.
        /// </summary>
        public MaterialFadeInstance(Material material, bool replaceShader)
        {
            this.instanceID = material.GetInstanceID();
            // Values are captured at construction as a struct, so later changes to the material
            // are not reflected here.
            this.replacement = replaceShader;
            this.renderQueue = material.renderQueue;

            switch (material.shader.name)
            {
                case "BRASALIO/NEXT/Character/FaceShader":
                case "BRASALIO/NEXT/Character/BodyShader":
                    this.fadeType = MaterialFadeType.Transparency;
                    this.alphaValue = 1.0f;
                    break;

                case "BRASALIO/NEXT/Character/Transparent/FaceShader":
                case "BRASALIO/NEXT/Character/Transparent/BodyShader":
                    this.fadeType = MaterialFadeType.Transparency;
                    this.alphaValue = material.GetFloat(Constant.Shader.Character.TransparencePropertyID);
                    break;

                default:
                    this.fadeType = MaterialFadeType.ColorAlpha;
                    this.alphaValue = material.GetColor(Constant.Shader.MainColorPropertyID).a;
                    break;
            }
        }
    }

    public class MaterialFadeReference : MonoBehaviour
    {
        public IEnumerable<Material> materials
        {
            get;
            private set;
        }

        public IEnumerable<MaterialFadeInstance> instances
        {
            get;
            private set;
        }

        private bool initialized = false;

        public void Initialize()
        {
            // Runs once; later calls keep the first materials and instances.
            if (initialized == true)
            {
                return;
            }

            materials = gameObject.GetMaterials(true);

            var bucket = new List<MaterialFadeInstance>();

            foreach (var material in materials)
            {
                switch (material.shader.name)
                {
                    case "BRASALIO/NEXT/Character/FaceShader":
                    case "BRASALIO/NEXT/Character/BodyShader":
                        // Only the two opaque character shaders are marked for replacement; their
                        // transparent variants are not.
                        bucket.Add(new MaterialFadeInstance(material, true));
                        break;

                    default:
                        bucket.Add(new MaterialFadeInstance(material, false));
                        break;
                }
            }

            bucket.TrimExcess();

            instances = bucket;

            initialized = true;
        }
    }
}
