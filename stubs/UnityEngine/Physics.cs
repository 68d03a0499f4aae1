// Stand-in for the Unity engine (UnityEngine): Rigidbody, Rigidbody2D, colliders, Collision, Collision2D; plain state, no physics simulation.
namespace UnityEngine {
    public enum ForceMode { Impulse, VelocityChange }

    public class Rigidbody : Component {
        public Vector3 velocity;
        public bool isKinematic;
        public bool freezeRotation;

        // No simulation: the force is turned straight into the velocity it would give a body of mass 1.
        public void AddForce(Vector3 force, ForceMode mode) {
            velocity = velocity + force;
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

        public Collision(GameObject other) {
            gameObject = other;
            transform = other.transform;
        }
    }

    public class Collision2D {
        public GameObject gameObject;
        public Collider2D collider;
        public Vector2 relativeVelocity;

        public Collision2D(GameObject other) {
            gameObject = other;
            collider = other.GetComponent<Collider2D>();
            Rigidbody2D rb = other.GetComponent<Rigidbody2D>();
            relativeVelocity = rb != null ? rb.velocity : Vector2.zero;
        }
    }
}
