// Part of a stand-in of the Unity engine for running the game's scripts headless: assets.
// Resources.Load finds text assets: a plain file named path + .txt, .csv, .bytes or .json under a
// folder registered with Resources.AddSearchPath (the start registers the projects' own resource
// folders), a blank AudioClip where path + .wav, .ogg or .mp3 is there, and a blank model (a
// renderer and an Animator) where path + .prefab is there; anything else answers null, as a
// missing asset does in Unity.
// An asset bundle is built from downloaded bytes, read as UTF-8 text in this stand-in's own plain
// format:
//   - a manifest bundle: first line "AssetBundleManifest", then one line a bundle:
//         <bundle name> <hash, 32 hex digits> <dependency>,<dependency>,...
//     (the dependency list may be missing). Its one asset, "AssetBundleManifest", is the manifest.
//   - any other bundle: one asset name a line. Loading a listed asset gives a blank placeholder
//     of the type asked for (a TextAsset holding the bundle's bytes when no type is given; a
//     ScriptableObject whose AudioClip[] fields hold a blank clip for each other asset listed).
//     A model's line may go on with the names of its bones, each after a '|' (e.g.
//     "mdl_01_body_0030|01T0 Head"): its placeholder holds an empty child for each.
// Caching keeps downloaded bundles in memory by bundle name (the last part of the address) and hash.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] content;

        internal TextAsset(byte[] content) { this.content = content; }

        public string text { get { return Encoding.UTF8.GetString(content); } }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }

    public static class Resources
    {
        private static readonly List<string> searchPaths = new List<string>();
        private static readonly string[] textExtensions = { ".txt", ".csv", ".bytes", ".json" };
        private static readonly string[] audioExtensions = { ".wav", ".ogg", ".mp3" };

        /// <summary>Adds a folder where Load looks for text assets (for the start and tests).</summary>
        public static void AddSearchPath(string directory)
        {
            if (!searchPaths.Contains(directory)) searchPaths.Add(directory);
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            // An audio file beside the text assets answers a blank clip (nothing is decoded).
            if (systemTypeInstance == typeof(AudioClip))
            {
                foreach (var directory in searchPaths)
                    foreach (var extension in audioExtensions)
                        if (File.Exists(Path.Combine(directory, path + extension))) return new AudioClip { name = Path.GetFileName(path) };
                return null;
            }
            if (systemTypeInstance == typeof(GameObject))
            {
                foreach (var directory in searchPaths)
                {
                    if (!File.Exists(Path.Combine(directory, path + ".prefab"))) continue;
                    var model = BlankModel(Path.GetFileName(path));
                    model.AddComponent<Animator>();
                    return model;
                }
                return null;
            }
            if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
            foreach (var directory in searchPaths)
            {
                foreach (var extension in textExtensions)
                {
                    var file = Path.Combine(directory, path + extension);
                    if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                }
            }
            return null;
        }

        /// <summary>Missing art's blank placeholder: a model with one renderer and a blank material.</summary>
        internal static GameObject BlankModel(string name)
        {
            var model = new GameObject(name, true);
            model.AddComponent<SkinnedMeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
            return model;
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }

    public struct Hash128
    {
        private readonly uint u0, u1, u2, u3;

        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3)
        {
            u0 = u32_0;
            u1 = u32_1;
            u2 = u32_2;
            u3 = u32_3;
        }

        /// <summary>32 hex digits (shorter text is padded with zeros on the right).</summary>
        public static Hash128 Parse(string hashString)
        {
            var hex = (hashString ?? "").Trim().PadRight(32, '0');
            Func<int, uint> part = i => uint.Parse(hex.Substring(i * 8, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Hash128(part(0), part(1), part(2), part(3));
        }

        public override string ToString() { return string.Format("{0:x8}{1:x8}{2:x8}{3:x8}", u0, u1, u2, u3); }

        public static bool operator ==(Hash128 a, Hash128 b) { return a.u0 == b.u0 && a.u1 == b.u1 && a.u2 == b.u2 && a.u3 == b.u3; }

        public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Hash128 h && this == h; }

        public override int GetHashCode() { return (int)(u0 ^ u1 ^ u2 ^ u3); }
    }

    public static class Caching
    {
        private static readonly Dictionary<string, byte[]> cached = new Dictionary<string, byte[]>();

        public static bool ready { get { return true; } }

        internal static string BundleName(string url)
        {
            var path = url.Split('?')[0];
            return path.Substring(path.LastIndexOf('/') + 1);
        }

        private static string Key(string url, Hash128 hash) { return BundleName(url) + "@" + hash; }

        public static bool IsVersionCached(string url, Hash128 hash)
        {
            lock (cached) return cached.ContainsKey(Key(url, hash));
        }

        internal static byte[] Find(string url, Hash128 hash)
        {
            lock (cached) return cached.TryGetValue(Key(url, hash), out var bytes) ? bytes : null;
        }

        internal static void Clear()
        {
            lock (cached) cached.Clear();
        }

        internal static void Store(string url, Hash128 hash, byte[] bytes)
        {
            lock (cached) cached[Key(url, hash)] = bytes;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundle : Object
    {
        internal const string ManifestAssetName = "AssetBundleManifest";
        private readonly byte[] content;
        private readonly string[] assetNames;
        private readonly Dictionary<string, string[]> bones = new Dictionary<string, string[]>();

        internal AssetBundle(string name, byte[] content)
        {
            this.name = name;
            this.content = content;
            var lines = Encoding.UTF8.GetString(content).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            assetNames = lines.Length > 0 && lines[0] == ManifestAssetName
                ? new[] { ManifestAssetName.ToLowerInvariant() }
                : lines.Select(l => l.Split('|')[0].ToLowerInvariant()).ToArray();
            foreach (var line in lines)
            {
                var parts = line.Split('|');
                bones[parts[0].ToLowerInvariant()] = parts.Skip(1).ToArray();
            }
        }

        /// <summary>Asset names in lower case, as Unity gives them.</summary>
        public string[] GetAllAssetNames() { return (string[])assetNames.Clone(); }

        private Object LoadAsset(string name, Type type)
        {
            if (isDestroyed || !assetNames.Contains(name.ToLowerInvariant())) return null;
            if (name.Equals(ManifestAssetName, StringComparison.OrdinalIgnoreCase))
            {
                return type.IsAssignableFrom(typeof(AssetBundleManifest)) ? new AssetBundleManifest(content) { name = ManifestAssetName } : null;
            }
            Object asset;
            if (type == typeof(Object) || type == typeof(TextAsset)) asset = new TextAsset(content);
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                // A settings asset's clip lists refer to the bundle's other assets: blank clips
                // named after their files (e.g. a voice bundle's clips).
                asset = ScriptableObject.CreateInstance(type);
                var clips = assetNames.Where(other => other != name.ToLowerInvariant()).Select(other => new AudioClip { name = Path.GetFileNameWithoutExtension(other) }).ToArray();
                foreach (var field in type.GetFields().Where(field => field.FieldType == typeof(AudioClip[]))) field.SetValue(asset, clips);
            }
            else if (type == typeof(GameObject))
            {
                // Missing art is a blank placeholder, with an empty child for each of its bones.
                var prefab = Resources.BlankModel(name);
                foreach (var bone in bones[name.ToLowerInvariant()])
                {
                    var child = new GameObject(bone, true);
                    child.transform.SetParent(prefab.transform, false);
                }
                asset = prefab;
            }
            else if (type == typeof(Material)) asset = new Material(Shader.Find("Standard"));
            else if (typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
            else asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        /// <summary>Completes at once.</summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest { asset = LoadAsset(name, type), isDone = true };
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }

        /// <summary>Unload(true) also destroys the assets loaded from it; here only the bundle goes.</summary>
        public void Unload(bool unloadAllLoadedObjects) { isDestroyed = true; }
    }

    /// <summary>Bundle names with their hashes and dependencies (format: see the file header).</summary>
    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, Hash128> hashes = new Dictionary<string, Hash128>();
        private readonly Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();
        private readonly List<string> bundles = new List<string>();

        internal AssetBundleManifest(byte[] content)
        {
            foreach (var line in Encoding.UTF8.GetString(content).Split('\n').Skip(1))
            {
                var parts = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                bundles.Add(parts[0]);
                hashes[parts[0]] = parts.Length > 1 ? Hash128.Parse(parts[1]) : new Hash128();
                dependencies[parts[0]] = parts.Length > 2 ? parts[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            }
        }

        public string[] GetAllAssetBundles() { return bundles.ToArray(); }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            return hashes.TryGetValue(assetBundleName, out var hash) ? hash : new Hash128();
        }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            return dependencies.TryGetValue(assetBundleName, out var direct) ? (string[])direct.Clone() : new string[0];
        }
    }
}
