// Stand-in for the Unity engine (UnityEngine): Rigidbody, Rigidbody2D, colliders, Collision, Collision2D; plain state, no physics simulation.
namespace UnityEngine {
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component {
        public Vector3 velocity;
        public float mass = 1f;
        public bool isKinematic;
        public bool freezeRotation;

        // No simulation: the force is turned straight into the velocity it would give.
        public void AddForce(Vector3 force, ForceMode mode) {
            velocity = velocity + (mode == ForceMode.VelocityChange ? force : force / mass);
        }
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float gravityScale = 1f;
    }

    public class Collider : Behaviour { }

    public class MeshCollider : Collider {
        public bool convex;
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }

    public class Collision {
        public GameObject gameObject;
        public Transform transform;
        public Collider collider;
        public Vector3 relativeVelocity;

        public Collision(GameObject other) {
            gameObject = other;
            transform = other.transform;
            collider = other.GetComponent<Collider>();
            Rigidbody rb = other.GetComponent<Rigidbody>();
            relativeVelocity = rb != null ? rb.velocity : Vector3.zero;
        }
    }

    public class Collision2D {
        public GameObject gameObject;
        public Transform transform;
        public Collider2D collider;
        public Vector2 relativeVelocity;

        public Collision2D(GameObject other) {
            gameObject = other;
            transform = other.transform;
            collider = other.GetComponent<Collider2D>();
            Rigidbody2D rb = other.GetComponent<Rigidbody2D>();
            relativeVelocity = rb != null ? rb.velocity : Vector2.zero;
        }
    }
}
