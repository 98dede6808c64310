// Stand-in for Unity's Transform: world position and rotation, a parent link, and the turns the
// game's scripts make (+Z forward, Euler angles in degrees). Children do not follow their parent.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent { get; set; }

        Quaternion parentRotation => parent == null ? Quaternion.identity : parent.rotation;

        public Vector3 localEulerAngles
        {
            get => (Quaternion.Inverse(parentRotation) * rotation).eulerAngles;
            set => rotation = parentRotation * Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            if (worldPosition - position != Vector3.zero) rotation = Quaternion.LookRotation(worldPosition - position);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
