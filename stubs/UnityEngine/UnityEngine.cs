// Part of a stand-in of the Unity engine for running the game's scripts headless (assembly
// UnityEngine). It is not Unity: it holds only the types and members the game code calls.
//   - This file: the object model. Object (instance ids, Unity's null for destroyed objects,
//     Instantiate/Destroy/DontDestroyOnLoad), GameObject (name, layer, active state, components),
//     Component, Behaviour, MonoBehaviour (coroutines, Invoke, SendMessage) and Transform
//     (hierarchy, Find, sibling order, local and world position/rotation/scale).
//   - PlayerLoop.cs: the frame loop that calls the message methods (Awake, OnEnable, Start, Update,
//     LateUpdate, OnDisable, OnDestroy) by reflection, runs coroutines and advances Time.
//   - The other files: maths, application services, WWW over System.Net.Http, assets and asset
//     bundles, and plain holders for rendering, physics, audio, animation, IMGUI and Android.
// Nothing is drawn, simulated or played; there are no scenes, prefabs or serialized assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Every engine object takes its instance id from one static counter and counts as null once
    /// isDestroyed is set, which the equality operators and the bool conversion both test. A
    /// GameObject keeps its components in a list that starts with its own Transform. The
    /// Transform's parent link and child list form the hierarchy, and a GameObject is active in the
    /// hierarchy only when it is not destroyed and it and all its ancestors are active. SetActive,
    /// SetParent, AddComponent and Behaviour.enabled pass activation changes to PlayerLoop or to
    /// MonoBehaviour.Wake and Sleep, whose flags keep Awake to one call and pair OnEnable with
    /// OnDisable. Instantiate rebuilds the source's whole hierarchy and maps each original to its
    /// copy. It then copies fields through that map, and only after that registers and activates
    /// the clone.
    /// </summary>
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61,
    }

    /// <summary>Base of everything the engine owns. A destroyed object compares equal to null.</summary>
    public class Object
    {
        private static int lastInstanceId;
        private int instanceId = ++lastInstanceId;
        private string objectName = "";
        internal bool isDestroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return instanceId; }

        public override int GetHashCode() { return instanceId; }

        public override bool Equals(object other)
        {
            if (other == null) return isDestroyed;
            return ReferenceEquals(this, other);
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.isDestroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }

        /// <summary>Destroys at the end of the current frame (or t seconds of game time later).</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj)) return;
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        /// <summary>
        /// The allowDestroyingAssets argument is ignored here, so any object is destroyed. Unity
        /// refuses to destroy an asset unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false)
        {
            if (IsNull(obj)) return;
            PlayerLoop.DestroyNow(obj);
        }

        /// <summary>Nothing to do: no scene is ever unloaded in this stand-in.</summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>The first component of this type on an active object.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in PlayerLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components)
                {
                    if (c is T found) return found;
                }
            }
            return null;
        }

        private static Object Clone(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject;
            var component = original as Component;
            if (go == null && component == null)
            {
                var copy = original.CopyAsset();
                copy.instanceId = ++lastInstanceId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var source = go ?? component.gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = CloneHierarchy(source, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                var from = pair.Key as Component;
                if (from != null && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            }
            var root = clone.transform;
            root.localPosition = source.transform.localPosition;
            root.localRotation = source.transform.localRotation;
            root.localScale = source.transform.localScale;
            if (parent != null) root.SetParent(parent, false);
            PlayerLoop.Register(clone);
            if (clone.activeInHierarchy) PlayerLoop.Activate(clone);
            return go != null ? clone : map[component];
        }

        /// <summary>An asset's copy (materials, meshes, scriptable objects...): shallow unless overridden.</summary>
        internal virtual Object CopyAsset() { return (Object)MemberwiseClone(); }

        private static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, true);
            clone.layer = source.layer;
            clone.activeSelfValue = source.activeSelf;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children)
            {
                var childClone = CloneHierarchy(child.gameObject, map);
                var t = childClone.transform;
                t.parentValue = clone.transform;
                clone.transform.children.Add(t);
                t.localPosition = child.localPosition;
                t.localRotation = child.localRotation;
                t.localScale = child.localScale;
            }
            return clone;
        }

        /// <summary>
        /// Copies what Unity would serialize: public and [SerializeField] fields of a serializable
        /// type in the game's classes, every field of the engine's own component types. References
        /// into the cloned hierarchy point to the clones; other values are shared (a shallow copy),
        /// arrays and lists are copied.
        /// </summary>
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            var behaviour = from as Behaviour;
            if (behaviour != null) ((Behaviour)to).enabledValue = behaviour.enabledValue;
            for (var type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                bool engineType = type.Assembly == typeof(Object).Assembly;
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsNotSerialized) continue;
                    if (!engineType && ((!field.IsPublic && !field.IsDefined(typeof(SerializeField), true)) || !IsSerializable(field.FieldType))) continue;
                    // A field holding a serializable plain class ends up with one instance shared
                    // by the original and the clone here. Unity's Instantiate gives the clone its
                    // own copy of such values.
                    field.SetValue(to, Remap(field.GetValue(from), map));
                }
            }
        }

        private static bool IsSerializable(Type type)
        {
            if (type.IsArray) return IsSerializable(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(type.GetGenericArguments()[0]);
            if (type.IsGenericType || typeof(Delegate).IsAssignableFrom(type)) return false;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || type.Assembly == typeof(Object).Assembly || type.IsSerializable;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            var obj = value as Object;
            if (obj != null) return map.TryGetValue(obj, out var mapped) ? mapped : value;
            var array = value as Array;
            if (array != null)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            var list = value as IList;
            if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        private readonly Transform transformValue;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true)
        {
            PlayerLoop.Register(this);
        }

        /// <summary>An object not yet known to the frame loop (used while cloning).</summary>
        internal GameObject(string name, bool unregistered)
        {
            base.name = name;
            transformValue = new Transform { gameObject = this };
            this.components.Add(transformValue);
        }

        public Transform transform { get { return transformValue; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any int is accepted here. Unity accepts only layers 0 to 31 and logs an error for other
        /// values.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfValue || isDestroyed) return false;
                var parent = transformValue.parentValue;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool wasActive = activeInHierarchy;
            activeSelfValue = value;
            if (wasActive != activeInHierarchy)
            {
                if (value) PlayerLoop.Activate(this); else PlayerLoop.Deactivate(this);
            }
        }

        public Component AddComponent(Type componentType)
        {
            // Only m_Type0 and m_Type1 are read here. Unity's RequireComponent can also name a
            // third type in m_Type2, which this stub never adds.
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var required in new[] { require.m_Type0, require.m_Type1 })
                {
                    if (required != null && GetComponent(required) == null) AddComponent(required);
                }
            }
            if (componentType == typeof(Transform)) return transformValue;
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            components.Add(component);
            var behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                PlayerLoop.Register(behaviour);
                if (activeInHierarchy) behaviour.Wake();
            }
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component[] GetComponents(Type type)
        {
            var found = new List<Component>();
            foreach (var c in components)
            {
                if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var c in components)
            {
                if (c is T t) found.Add(t);
            }
            return found.ToArray();
        }

        /// <summary>Depth first, this object first; inactive objects only when asked.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return default(T);
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transformValue.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (var child in transformValue.children) child.gameObject.CollectInChildren(found, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transformValue; t != null; t = t.parentValue)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>Calls the named method (public or not) on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in components.ToArray())
            {
                var behaviour = c as MonoBehaviour;
                if (behaviour != null && PlayerLoop.CallMessage(behaviour, methodName, value, true)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            for (var t = transformValue; t != null; t = t.parentValue)
            {
                foreach (var c in t.gameObject.components.ToArray())
                {
                    var behaviour = c as MonoBehaviour;
                    if (behaviour != null && PlayerLoop.CallMessage(behaviour, methodName, value, true)) received = true;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>The first active object with this name, or at this path ("a/b/c", "/root/child").</summary>
        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') < 0)
            {
                foreach (var go in PlayerLoop.AllGameObjects())
                {
                    if (go.name == name && go.activeInHierarchy) return go;
                }
                return null;
            }
            var path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            var rootName = slash < 0 ? path : path.Substring(0, slash);
            foreach (var go in PlayerLoop.AllGameObjects())
            {
                if (go.transform.parentValue != null || go.name != rootName || !go.activeInHierarchy) continue;
                var found = slash < 0 ? go.transform : go.transform.Find(path.Substring(slash + 1));
                if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } internal set { owner = value; } }

        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }

        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }

        public T GetComponentInChildren<T>(bool includeInactive = false) { return owner.GetComponentInChildren<T>(includeInactive); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.SendMessage(methodName, value, options); }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.SendMessageUpwards(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        /// <summary>Turning a MonoBehaviour on or off calls its OnEnable or OnDisable.</summary>
        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                var behaviour = this as MonoBehaviour;
                if (behaviour == null || isDestroyed || !gameObject.activeInHierarchy) return;
                if (value) behaviour.Wake(); else behaviour.Sleep();
            }
        }

        public bool isActiveAndEnabled { get { return enabledValue && gameObject.activeInHierarchy; } }
    }

    /// <summary>
    /// Base of the game's scripts. The frame loop (PlayerLoop) calls its message methods; coroutines
    /// and Invoke run on the frame loop too.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool onEnableCalled;
        internal bool started;

        /// <summary>Awake on first activation, then OnEnable when enabled.</summary>
        internal void Wake()
        {
            if (isDestroyed) return;
            if (!awoken)
            {
                awoken = true;
                PlayerLoop.CallMessage(this, "Awake");
                if (isDestroyed || !gameObject.activeInHierarchy) return;
            }
            if (enabledValue && !onEnableCalled)
            {
                onEnableCalled = true;
                PlayerLoop.CallMessage(this, "OnEnable");
            }
        }

        internal void Sleep()
        {
            if (!onEnableCalled) return;
            onEnableCalled = false;
            PlayerLoop.CallMessage(this, "OnDisable");
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine); }

        /// <summary>Starts the named method (returning IEnumerator, no or one argument) as a coroutine.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var method = PlayerLoop.FindMessage(GetType(), methodName, value, true);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine) { PlayerLoop.StopCoroutines(this, c => c == routine); }

        public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopCoroutines(this, c => c.routine == routine); }

        public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this, c => true); }

        /// <summary>Calls the named method after time seconds of game time.</summary>
        public void Invoke(string methodName, float time) { PlayerLoop.ScheduleInvoke(this, methodName, time); }
    }

    /// <summary>Position, rotation and scale in a parent/child hierarchy. Enumerates its children.</summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 localPositionValue = Vector3.zero;
        private Quaternion localRotationValue = Quaternion.identity;
        private Vector3 localScaleValue = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }

        public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }

        public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

        public Vector3 localEulerAngles { get { return localRotationValue.eulerAngles; } set { localRotationValue = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return parentValue == null ? localPositionValue : parentValue.TransformPoint(localPositionValue); }
            set { localPositionValue = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
            set { localRotationValue = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 lossyScale
        {
            // The parent's scale is multiplied in axis by axis, ignoring rotation. Unity derives
            // lossyScale from the full world matrix, so the two differ when a rotated parent has
            // non-uniform scale.
            get { return parentValue == null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue); }
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            var p = localPositionValue + localRotationValue * Vector3.Scale(localScaleValue, position);
            return parentValue == null ? p : parentValue.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            var p = parentValue == null ? position : parentValue.InverseTransformPoint(position);
            p = Quaternion.Inverse(localRotationValue) * (p - localPositionValue);
            return new Vector3(Divide(p.x, localScaleValue.x), Divide(p.y, localScaleValue.y), Divide(p.z, localScaleValue.z));
        }

        private static float Divide(float value, float scale) { return scale == 0f ? 0f : value / scale; }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) { position += TransformDirection(translation); }

        /// <summary>Turns by these Euler angles about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotationValue = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var direction = worldPosition - position;
            if (direction.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(direction, worldUp);
        }

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        /// <summary>Moves under parent (null: to the root); an activation change calls OnEnable/OnDisable.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentValue) return;
            for (var t = parent; t != null; t = t.parentValue)
            {
                if (t == this) throw new InvalidOperationException("A transform can not be its own ancestor.");
            }
            bool wasActive = gameObject.activeInHierarchy;
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = lossyScale;
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = parent;
            if (parent != null) parent.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                var parentScale = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            bool isActive = gameObject.activeInHierarchy;
            if (wasActive != isActive)
            {
                if (isActive) PlayerLoop.Activate(gameObject); else PlayerLoop.Deactivate(gameObject);
            }
        }

        /// <summary>The descendant at this path of child names ("a/b"), inactive ones included.</summary>
        public Transform Find(string name)
        {
            var current = this;
            foreach (var part in name.Split('/'))
            {
                Transform next = null;
                foreach (var child in current.children)
                {
                    if (child.name == part) { next = child; break; }
                }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public Transform FindChild(string name) { return Find(name); }

        /// <summary>
        /// Every root transform gives 0 here. Unity gives a root object its index among the scene's
        /// root objects.
        /// </summary>
        public int GetSiblingIndex() { return parentValue == null ? 0 : parentValue.children.IndexOf(this); }

        public void SetAsFirstSibling()
        {
            // A root transform is left where it is here. Unity moves it to the front of the
            // scene's root objects.
            if (parentValue == null) return;
            parentValue.children.Remove(this);
            parentValue.children.Insert(0, this);
        }

        /// <summary>
        /// The loop runs over a snapshot of the children taken when it starts. Unity's enumerator
        /// reads the live child list by index, so reparenting children during a loop changes which
        /// ones it visits.
        /// </summary>
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public sealed class RectTransform : Transform
    {
    }
}
