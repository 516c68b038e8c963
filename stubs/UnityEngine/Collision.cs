// Stand-in for Unity's engine (UnityEngine.Collision, ContactPoint): plain, not Unity. The host builds these to send OnCollision* messages.
namespace UnityEngine
{
    public struct ContactPoint
    {
        Vector3 m_Point;
        Vector3 m_Normal;
        Collider m_ThisCollider;
        Collider m_OtherCollider;
        float m_Separation;

        public ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider, Collider otherCollider, float separation = 0f)
        {
            m_Point = point; m_Normal = normal; m_ThisCollider = thisCollider; m_OtherCollider = otherCollider; m_Separation = separation;
        }

        public Vector3 point => m_Point;
        public Vector3 normal => m_Normal;
        public Collider thisCollider => m_ThisCollider;
        public Collider otherCollider => m_OtherCollider;
        public float separation => m_Separation;
    }

    public class Collision
    {
        readonly Collider m_Collider;
        readonly ContactPoint[] m_Contacts;
        readonly Vector3 m_RelativeVelocity;

        public Collision(Collider other, ContactPoint[] contacts, Vector3 relativeVelocity)
        {
            m_Collider = other;
            m_Contacts = contacts ?? new ContactPoint[0];
            m_RelativeVelocity = relativeVelocity;
        }

        // The collision that `self` receives on touching `other`: one contact where their bounds meet.
        public Collision(Collider self, Collider other)
        {
            m_Collider = other;
            Vector3 selfCenter = self.bounds.center;
            // Unity takes contact points from the two shapes; here the single point is the point
            // of other's bounds box nearest self's bounds centre, with the normal pointing from it
            // back to that centre.
            Vector3 point = other.bounds.ClosestPoint(selfCenter);
            Vector3 normal = (selfCenter - point).normalized;
            m_Contacts = new[] { new ContactPoint(point, normal, self, other) };
            Rigidbody a = self.attachedRigidbody, b = other.attachedRigidbody;
            m_RelativeVelocity = (b != null ? b.velocity : Vector3.zero) - (a != null ? a.velocity : Vector3.zero);
        }

        public Collider collider => m_Collider;
        public GameObject gameObject => m_Collider != null ? m_Collider.gameObject : null;
        public Transform transform => m_Collider != null ? m_Collider.transform : null;
        public Rigidbody rigidbody => m_Collider != null ? m_Collider.attachedRigidbody : null;
        public ContactPoint[] contacts => m_Contacts;
        public int contactCount => m_Contacts.Length;
        public ContactPoint GetContact(int index) => m_Contacts[index];
        public Vector3 relativeVelocity => m_RelativeVelocity;
    }
}
