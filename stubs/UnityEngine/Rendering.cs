// Part of a stand-in of the Unity engine for running the game's scripts headless: rendering.
// Nothing is drawn. Cameras, renderers, materials, meshes, textures and particle systems hold the
// values set on them. Camera converts between world, viewport and screen points with real
// perspective or orthographic maths (Screen's fixed size); Mesh.CombineMeshes really joins meshes;
// a texture from downloaded bytes takes its size from a PNG or JPEG header and is 8x8 (Unity's
// "could not decode" size) otherwise. Layers have no project settings: LayerMask.NameToLayer
// gives each new name the next free layer from 8 on.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; }

        public Vector3 direction { get; }
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public float orthographicSize { get; set; } = 5f;

        public bool orthographic { get; set; }

        public float nearClipPlane { get; set; } = 0.3f;

        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        private float? aspectValue;

        /// <summary>Width over height of the camera's part of the screen, unless set.</summary>
        public float aspect
        {
            get { return aspectValue ?? Screen.width * rect.width / (Screen.height * rect.height); }
            set { aspectValue = value; }
        }

        public void ResetAspect() { aspectValue = null; }

        /// <summary>Layers drawn, one bit a layer (all by default).</summary>
        public int cullingMask { get; set; } = -1;

        /// <summary>The enabled cameras on active objects.</summary>
        public static Camera[] allCameras
        {
            get
            {
                var cameras = new List<Camera>();
                foreach (var go in PlayerLoop.AllGameObjects())
                {
                    if (!go.activeInHierarchy) continue;
                    var camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled) cameras.Add(camera);
                }
                return cameras.ToArray();
            }
        }

        /// <summary>The first of allCameras (there are no tags).</summary>
        public static Camera main { get { return allCameras.FirstOrDefault(); } }

        private float TanHalfFov { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographic ? orthographicSize : v.z * TanHalfFov;
            if (halfHeight == 0f) return new Vector3(0.5f, 0.5f, v.z);
            return new Vector3(v.x / (halfHeight * aspect) * 0.5f + 0.5f, v.y / halfHeight * 0.5f + 0.5f, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * TanHalfFov;
            var v = new Vector3((position.x - 0.5f) * 2f * halfHeight * aspect, (position.y - 0.5f) * 2f * halfHeight, position.z);
            return transform.position + transform.rotation * v;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var v = new Vector3((position.x / Screen.width - rect.x) / rect.width, (position.y / Screen.height - rect.y) / rect.height, position.z);
            return ViewportToWorldPoint(v);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
            return new Ray(near, far - near);
        }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        private static readonly List<string> propertyNames = new List<string>();

        /// <summary>Every name is known: the same Shader object for the same name.</summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out var shader)) shaders[name] = shader = new Shader { name = name };
            return shader;
        }

        /// <summary>A number for the property name, the same for the same name.</summary>
        public static int PropertyToID(string name)
        {
            lock (propertyNames)
            {
                int id = propertyNames.IndexOf(name);
                if (id < 0)
                {
                    id = propertyNames.Count;
                    propertyNames.Add(name);
                }
                return id;
            }
        }

        internal static string PropertyName(int id)
        {
            lock (propertyNames) return id >= 0 && id < propertyNames.Count ? propertyNames[id] : "";
        }
    }

    /// <summary>Holds the values set on it; HasProperty answers whether one was set under that name.</summary>
    public class Material : Object
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            properties = new Dictionary<string, object>(source.properties);
        }

        internal override Object CopyAsset() { return new Material(this); }

        public Shader shader { get; set; }

        public int renderQueue { get; set; } = -1;

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Vector2 mainTextureOffset { get { return Get<Vector2>("_MainTex/offset"); } set { SetTextureOffset("_MainTex", value); } }

        public void SetTextureOffset(string name, Vector2 value) { properties[name + "/offset"] = value; }

        public bool HasProperty(string propertyName) { return properties.ContainsKey(propertyName); }

        public bool HasProperty(int nameID) { return HasProperty(Shader.PropertyName(nameID)); }

        private T Get<T>(string name) { return properties.TryGetValue(name, out var value) && value is T t ? t : default(T); }

        public void SetFloat(string name, float value) { properties[name] = value; }

        public float GetFloat(string name) { return Get<float>(name); }

        public float GetFloat(int nameID) { return GetFloat(Shader.PropertyName(nameID)); }

        public void SetColor(string name, Color color) { properties[name] = color; }

        public void SetColor(int nameID, Color color) { SetColor(Shader.PropertyName(nameID), color); }

        public Color GetColor(string name) { return Get<Color>(name); }

        public Color GetColor(int nameID) { return GetColor(Shader.PropertyName(nameID)); }

        public void SetTexture(string name, Texture value) { properties[name] = value; }

        public Texture GetTexture(string name) { return Get<Texture>(name); }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        internal static Texture2D Placeholder(byte[] bytes)
        {
            int w = 8, h = 8;
            if (bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                w = BigEndian(bytes, 16, 4);
                h = BigEndian(bytes, 20, 4);
            }
            else if (bytes.Length >= 4 && bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                // JPEG: walk the segments to the first start-of-frame marker.
                for (int i = 2; i + 9 < bytes.Length && bytes[i] == 0xFF;)
                {
                    int marker = bytes[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        h = BigEndian(bytes, i + 5, 2);
                        w = BigEndian(bytes, i + 7, 2);
                        break;
                    }
                    i += 2 + BigEndian(bytes, i + 2, 2);
                }
            }
            return new Texture2D(w, h);
        }

        private static int BigEndian(byte[] bytes, int start, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++) value = (value << 8) | bytes[start + i];
            return value;
        }
    }

    public enum MeshTopology
    {
        Triangles = 0,
        Quads = 2,
        Lines = 3,
        LineStrip = 4,
        Points = 5,
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }

        public int subMeshIndex { get; set; }
    }

    public sealed class Mesh : Object
    {
        private List<int[]> subMeshes = new List<int[]> { new int[0] };

        internal override Object CopyAsset()
        {
            var copy = (Mesh)MemberwiseClone();
            copy.subMeshes = new List<int[]>(subMeshes);
            copy.vertices = (Vector3[])vertices.Clone();
            return copy;
        }

        /// <summary>
        /// The getter hands out the stored array itself, so writing into it changes the mesh;
        /// Unity's getter returns a copy.
        /// </summary>
        public Vector3[] vertices { get; set; } = new Vector3[0];

        public int vertexCount { get { return vertices.Length; } }

        public int subMeshCount { get { return subMeshes.Count; } set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (value < subMeshes.Count) subMeshes.RemoveRange(value, subMeshes.Count - value); } }

        public int[] GetTriangles(int submesh) { return (int[])subMeshes[submesh].Clone(); }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh)
        {
            // An index past the end grows subMeshCount to fit, where Unity rejects it until
            // subMeshCount is raised; the topology argument is not kept.
            if (submesh >= subMeshes.Count) subMeshCount = submesh + 1;
            subMeshes[submesh] = (int[])indices.Clone();
        }

        /// <summary>Joins the meshes' vertices; each instance's sub-mesh becomes one sub-mesh (or one for all).</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var allVertices = new List<Vector3>();
            var parts = new List<int[]>();
            foreach (var instance in combine)
            {
                int offset = allVertices.Count;
                // Vertices are copied as they are. useMatrices is ignored and CombineInstance has
                // no transform, whereas Unity moves each mesh's vertices by its instance's matrix.
                allVertices.AddRange(instance.mesh.vertices);
                parts.Add(instance.mesh.subMeshes[instance.subMeshIndex].Select(i => i + offset).ToArray());
            }
            vertices = allVertices.ToArray();
            subMeshes.Clear();
            if (mergeSubMeshes) subMeshes.Add(parts.SelectMany(p => p).ToArray());
            else subMeshes.AddRange(parts);
            if (subMeshes.Count == 0) subMeshes.Add(new int[0]);
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public Material[] sharedMaterials { get; set; } = new Material[0];

        public Material sharedMaterial
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }

        /// <summary>This renderer's first material (a blank one is made when it has none).</summary>
        public Material material
        {
            // Returns the shared material itself. Unity gives each renderer its own copy on first
            // access, so here a change made through material reaches every renderer sharing it.
            get
            {
                if (sharedMaterial == null) sharedMaterial = new Material((Shader)null);
                return sharedMaterial;
            }
            set { sharedMaterial = value; }
        }

        /// <summary>
        /// The same array as sharedMaterials, with none of the per-renderer copies Unity makes.
        /// </summary>
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }

        public bool receiveShadows { get; set; } = true;

        public bool useLightProbes { get; set; }

        public bool castShadows { get; set; } = true;
    }

    public sealed class MeshRenderer : Renderer
    {
    }

    public sealed class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }

        public Transform[] bones { get; set; } = new Transform[0];

        public Bounds localBounds { get; set; }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
        public Mesh mesh { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; }
    }

    /// <summary>Emits nothing; playing lasts duration plus startLifetime unless it loops.</summary>
    public sealed class ParticleSystem : Component
    {
        private bool playing;
        private float startTime;

        public float duration { get; set; } = 5f;

        public bool loop { get; set; } = true;

        public float startLifetime { get; set; } = 5f;

        public float startSize { get; set; } = 1f;

        public bool isPlaying { get { return playing && (loop || Time.time - startTime < duration + startLifetime); } }

        public float time
        {
            get
            {
                if (!playing) return 0f;
                float elapsed = Time.time - startTime;
                return loop ? elapsed % duration : Math.Min(elapsed, duration);
            }
        }

        public void Play()
        {
            playing = true;
            startTime = Time.time;
        }

        public void Stop() { playing = false; }

        /// <summary>
        /// The same as Stop: a later Play restarts time from zero, whereas Unity resumes a paused
        /// system where it left off.
        /// </summary>
        public void Pause() { playing = false; }
    }

    public struct LayerMask
    {
        private static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public int value { get; set; }

        public static int NameToLayer(string layerName)
        {
            lock (names)
            {
                int index = names.IndexOf(layerName);
                if (index >= 0 && layerName.Length > 0) return index;
                if (names.Count >= 32) return -1;
                names.Add(layerName);
                return names.Count - 1;
            }
        }

        public static implicit operator int(LayerMask mask) { return mask.value; }

        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
    }
}
