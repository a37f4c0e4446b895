// Stand-in for Unity's physics (Unity is the host engine and is not rebuilt here): every Collider is
// a sphere of radius 0.5 round its object's position, and a ray finds the nearest one.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public struct RaycastHit
    {
        /// <summary>
        /// Unlike Unity's RaycastHit, only the transform and point are filled: there is no
        /// collider, normal or distance.
        /// </summary>
        public Transform transform;
        public Vector3 point;
    }

    public static class Physics
    {
        const float Radius = 0.5f;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            Vector3 d = new Vector3(direction.x / length, direction.y / length, direction.z / length);
            float nearest = maxDistance;
            bool found = false;
            foreach (GameObject o in Engine.objects)
            {
                if (!o.activeInHierarchy || o.GetComponent<Collider>() == null)
                    continue;
                Vector3 c = o.transform.position;
                float cx = c.x - origin.x, cy = c.y - origin.y, cz = c.z - origin.z;
                float along = cx * d.x + cy * d.y + cz * d.z;
                float miss = cx * cx + cy * cy + cz * cz - along * along;
                if (miss > Radius * Radius)
                    continue;
                float distance = along - (float)Math.Sqrt(Radius * Radius - miss);
                if (distance < 0 || distance > nearest)
                    continue;
                nearest = distance;
                found = true;
                hitInfo.transform = o.transform;
                hitInfo.point = new Vector3(origin.x + d.x * distance, origin.y + d.y * distance, origin.z + d.z * distance);
            }
            return found;
        }
    }
}
