// Part of a stand-in of the Unity engine for running the game's scripts headless: physics and
// navigation. There is no simulation: bodies, colliders, joints and agents hold the values set
// on them. Physics.Raycast answers the nearest enabled box, sphere or capsule collider on an active object
// that the ray meets (other colliders and 2D raycasts hit nothing). A NavMeshAgent with a destination moves its transform
// straight toward it at its speed, one step a frame, after Update.
using System;

namespace UnityEngine
{
    public enum RigidbodyInterpolation
    {
        None = 0,
        Interpolate = 1,
        Extrapolate = 2,
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126,
    }

    public enum CollisionDetectionMode
    {
        Discrete = 0,
        Continuous = 1,
        ContinuousDynamic = 2,
    }

    public sealed class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }
    }

    public sealed class Rigidbody2D : Component
    {
        /// <summary>
        /// Does nothing: in Unity this wakes a sleeping body, but bodies here never sleep or move.
        /// </summary>
        public void WakeUp() { }
    }

    public sealed class PhysicMaterial : Object
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public PhysicMaterial material { get; set; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }

    public sealed class MeshCollider : Collider
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public struct SoftJointLimit
    {
    }

    public sealed class CharacterJoint : Component
    {
        public Vector3 anchor { get; set; }
        public Vector3 axis { get; set; } = Vector3.right;
        public Vector3 swingAxis { get; set; } = Vector3.up;
        public SoftJointLimit lowTwistLimit { get; set; }
        public SoftJointLimit highTwistLimit { get; set; }
        public SoftJointLimit swing1Limit { get; set; }
        public SoftJointLimit swing2Limit { get; set; }
        public float breakForce { get; set; } = float.PositiveInfinity;
        public float breakTorque { get; set; } = float.PositiveInfinity;
        public Rigidbody connectedBody { get; set; }
    }

    public struct RaycastHit
    {
        /// <summary>
        /// Carries only the collider; Unity's point, normal and distance fields are absent here.
        /// </summary>
        public Collider collider { get; internal set; }
    }

    /// <summary>A miss: no collider, and false as a condition.</summary>
    public struct RaycastHit2D
    {
        public Collider2D collider { get { return null; } }

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics
    {
        /// <summary>The nearest box, sphere or capsule collider met within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (var go in PlayerLoop.AllGameObjects())
            {
                // Layers play no part. A collider on the Ignore Raycast layer is still hit, while
                // Unity's default layer mask leaves it out.
                if (!go.activeInHierarchy) continue;
                foreach (var collider in go.GetComponents<Collider>())
                {
                    float distance = collider.enabled ? Distance(ray, collider) : -1f;
                    if (distance >= 0f && distance <= nearest)
                    {
                        nearest = distance;
                        hitInfo.collider = collider;
                    }
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>How far along the ray it meets the collider; -1 when it does not.</summary>
        private static float Distance(Ray ray, Collider collider)
        {
            var transform = collider.transform;
            var sphere = collider as SphereCollider;
            if (sphere != null)
            {
                var scale = transform.lossyScale;
                float radius = sphere.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
                return Distance(ray, transform.TransformPoint(sphere.center), radius);
            }
            var capsule = collider as CapsuleCollider;
            if (capsule != null)
            {
                // The segment joining the centres of its end spheres, in world space; its side is
                // the cylinder around that segment.
                var scale = transform.lossyScale;
                float[] scales = { Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z) };
                int axis = capsule.direction;
                float radius = capsule.radius * Mathf.Max(scales[(axis + 1) % 3], scales[(axis + 2) % 3]);
                float length = Mathf.Max(capsule.height * scales[axis] - 2f * radius, 0f);
                var up = transform.TransformDirection(axis == 0 ? Vector3.right : axis == 1 ? Vector3.up : Vector3.forward);
                var bottom = transform.TransformPoint(capsule.center) - up * (length / 2f);
                var start = ray.origin - bottom;
                var startSide = start - Vector3.Dot(start, up) * up;
                var dSide = ray.direction - Vector3.Dot(ray.direction, up) * up;
                float a = dSide.sqrMagnitude, b = Vector3.Dot(startSide, dSide), c = startSide.sqrMagnitude - radius * radius;
                float best = -1f;
                if (a > 0f && b * b - a * c >= 0f)
                {
                    float t = Mathf.Max((-b - Mathf.Sqrt(b * b - a * c)) / a, 0f);
                    float height = Vector3.Dot(start + ray.direction * t, up);
                    if ((t > 0f || c <= 0f) && height >= 0f && height <= length) best = t;
                }
                foreach (float t in new[] { Distance(ray, bottom, radius), Distance(ray, bottom + up * length, radius) })
                {
                    if (t >= 0f && (best < 0f || t < best)) best = t;
                }
                return best;
            }
            var box = collider as BoxCollider;
            if (box == null) return -1f;
            // In the box's own space a step along the ray is still one world unit of distance.
            var o = transform.InverseTransformPoint(ray.origin) - box.center;
            var d = transform.InverseTransformPoint(ray.origin + ray.direction) - box.center - o;
            var s = box.size;
            float[] origin = { o.x, o.y, o.z }, direction = { d.x, d.y, d.z }, size = { s.x, s.y, s.z };
            float enter = 0f, exit = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float half = Mathf.Abs(size[axis]) / 2f;
                if (direction[axis] == 0f)
                {
                    if (Mathf.Abs(origin[axis]) > half) return -1f;
                    continue;
                }
                float near = (-half - origin[axis]) / direction[axis];
                float far = (half - origin[axis]) / direction[axis];
                enter = Mathf.Max(enter, Mathf.Min(near, far));
                exit = Mathf.Min(exit, Mathf.Max(near, far));
            }
            return enter <= exit ? enter : -1f;
        }

        /// <summary>How far along the ray it meets a sphere; -1 when it does not.</summary>
        private static float Distance(Ray ray, Vector3 center, float radius)
        {
            var toCenter = center - ray.origin;
            float along = Vector3.Dot(toCenter, ray.direction);
            float inside = radius * radius - (toCenter.sqrMagnitude - along * along);
            if (inside < 0f) return -1f;
            float root = Mathf.Sqrt(inside);
            // A ray that starts inside the sphere answers 0, which counts as a hit. The box and
            // capsule tests likewise answer 0 from inside. Unity's raycast does not detect
            // colliders that contain its origin.
            return along - root >= 0f ? along - root : along + root >= 0f ? 0f : -1f;
        }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
    }

    public enum NavMeshPathStatus
    {
        PathComplete = 0,
        PathPartial = 1,
        PathInvalid = 2,
    }

    /// <summary>No navigation mesh: the path to any destination is a straight line.</summary>
    public sealed class NavMeshAgent : Behaviour
    {
        private bool hasDestination;
        private Vector3 target;

        public float speed { get; set; } = 3.5f;

        public Vector3 velocity { get; set; }

        /// <summary>
        /// Always PathComplete, whatever the destination; Unity reports partial or invalid paths
        /// from its navigation mesh.
        /// </summary>
        public NavMeshPathStatus pathStatus { get { return NavMeshPathStatus.PathComplete; } }

        public Vector3 destination
        {
            get { return hasDestination ? target : transform.position; }
            set { SetDestination(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            hasDestination = true;
            PlayerLoop.Move(this);
            return true;
        }

        /// <summary>One frame of movement; false once arrived.</summary>
        internal bool Step()
        {
            if (!hasDestination || !enabled || isDestroyed || !gameObject.activeInHierarchy) return false;
            var position = transform.position;
            // Moves at full speed from the first frame and stops exactly on the target, whereas
            // Unity accelerates the agent and honours a stopping distance.
            var next = Vector3.MoveTowards(position, target, speed * Time.deltaTime);
            velocity = Time.deltaTime > 0f ? (next - position) / Time.deltaTime : Vector3.zero;
            transform.position = next;
            if (next != target) return true;
            velocity = Vector3.zero;
            return false;
        }
    }
}
