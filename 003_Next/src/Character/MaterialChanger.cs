/*
 * Coroutines that fade a loaded character or its placeholder dummy by driving the _Transparency
 * float on their shared materials. Character fades first swap the opaque face and body shaders for
 * their transparent counterparts so the value takes effect. A fade that ends at 1 swaps them back,
 * while a fade-out leaves them transparent. Dummy fades touch only materials already on the
 * transparent dummy shader. The public In and Out wrappers step the private routine with MoveNext
 * and yield null per step, so any yield instruction inside it counts as one frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
namespace Next.Character
{
    public static class MaterialChanger
    {
        public static IEnumerator CharacterFadeInRoutine(GameObject target, float duration = 0.5f)
        {
            IEnumerator routine = CharacterAlphaFadeRoutine(target, duration, 0f, 1f);
            while (routine.MoveNext())
            {
                yield return null;
            }
        }

        public static IEnumerator CharacterFadeOutRoutine(GameObject target, UnityAction onFinished = null, float duration = 0.5f)
        {
            IEnumerator routine = CharacterAlphaFadeRoutine(target, duration, 1f, 0f);
            while (routine.MoveNext())
            {
                yield return null;
            }
            if (onFinished != null)
            {
                onFinished();
            }
        }

        /// <summary>
        /// Because the materials are shared, every renderer using the same material fades along
        /// with this target.
        /// </summary>
        private static IEnumerator CharacterAlphaFadeRoutine(GameObject target, float duration, float from, float to)
        {
            Shader faceOpaqueShader = Shader.Find("BRASALIO/NEXT/Character/FaceShader");
            Shader faceTranspShader = Shader.Find("BRASALIO/NEXT/Character/Transparent/FaceShader");
            Shader bodyOpaqueShader = Shader.Find("BRASALIO/NEXT/Character/BodyShader");
            Shader bodyTranspShader = Shader.Find("BRASALIO/NEXT/Character/Transparent/BodyShader");
            List<Material> materialList = new List<Material>(8);
            // A null target ends the routine before any material is touched.
            if (target == null)
            {
                yield break;
            }
            // Materials already on a transparent shader are also collected so they fade; materials
            // on other shaders are left alone.
            MaterialChangerExtensions.ExecuteActionToMaterials(target, delegate (Material material)
            {
                if (material.shader == faceOpaqueShader)
                {
                    material.shader = faceTranspShader;
                    materialList.Add(material);
                }
                else if (material.shader == bodyOpaqueShader)
                {
                    material.shader = bodyTranspShader;
                    materialList.Add(material);
                }
                else if (material.shader == bodyTranspShader || material.shader == faceTranspShader)
                {
                    materialList.Add(material);
                }
            });
            materialList.TrimExcess();
            float step = from;
            float time = 0f;
            do
            {
                materialList.ForEach(delegate (Material mat)
                {
                    mat.SetFloat("_Transparency", step);
                });
                time += Time.deltaTime;
                // Rising fades use time/duration, falling ones from - time/duration. With duration
                // 0.5 and 0.25 s elapsed, a fade-in gives 0.5 and a fade-out gives 1 - 0.5 = 0.5.
                // Each new step is applied on the next pass, and the loop exits once time reaches
                // duration.
                step = ((!(to - from > 0f)) ? (from - time / duration) : (time / duration));
                yield return null;
            }
            while (!(duration <= time));
            // The last computed step is never applied and may overshoot, so the exact end value is
            // set here. A duration of 0 shows from for one frame and then jumps to to.
            materialList.ForEach(delegate (Material mat)
            {
                mat.SetFloat("_Transparency", to);
            });
            yield return new WaitForEndOfFrame();
            // Opaque shaders return only after a full fade-in, and only while the target still
            // exists.
            if (to >= 1f && target != null)
            {
                MaterialChangerExtensions.ExecuteActionToMaterials(target, delegate (Material material)
                {
                    if (material.shader == faceTranspShader)
                    {
                        material.shader = faceOpaqueShader;
                    }
                    else if (material.shader == bodyTranspShader)
                    {
                        material.shader = bodyOpaqueShader;
                    }
                });
            }
            materialList.ForEach(delegate (Material mat)
            {
                mat = null;
            });
            materialList.Clear();
        }

        public static IEnumerator DummyAlphaFadeInRoutine(GameObject target, UnityAction onFinished = null, float duration = 0.5f)
        {
            IEnumerator routine = DummyAlphaFadeRoutine(target, duration, 0f, 1f);
            while (routine.MoveNext())
            {
                yield return null;
            }
            if (onFinished != null)
            {
                onFinished();
            }
        }

        public static IEnumerator DummyAlphaFadeOutRoutine(GameObject target, UnityAction onFinished = null, float duration = 0.5f)
        {
            IEnumerator routine = DummyAlphaFadeRoutine(target, duration, 1f, 0f);
            while (routine.MoveNext())
            {
                yield return null;
            }
            if (onFinished != null)
            {
                onFinished();
            }
        }

        /// <summary>
        /// Same timing as the character routine, but no shader is swapped: dummy materials must
        /// already use the transparent dummy shader to fade.
        /// </summary>
        private static IEnumerator DummyAlphaFadeRoutine(GameObject target, float duration, float from, float to)
        {
            Shader transpShader = Shader.Find("BRASALIO/NEXT/Character/Transparent/DummyShader");
            List<Material> materialList = new List<Material>(4);
            if (target == null)
            {
                yield break;
            }
            MaterialChangerExtensions.ExecuteActionToMaterials(target, delegate (Material material)
            {
                if (material.shader == transpShader)
                {
                    materialList.Add(material);
                }
            });
            materialList.TrimExcess();
            float step = from;
            float time = 0f;
            do
            {
                materialList.ForEach(delegate (Material mat)
                {
                    mat.SetFloat("_Transparency", step);
                });
                time += Time.deltaTime;
                step = ((!(to - from > 0f)) ? (from - time / duration) : (time / duration));
                yield return null;
            }
            while (!(duration <= time));
            materialList.ForEach(delegate (Material mat)
            {
                mat.SetFloat("_Transparency", to);
            });
            yield return new WaitForEndOfFrame();
            materialList.ForEach(delegate (Material mat)
            {
                mat = null;
            });
            materialList.Clear();
        }
    }
}
