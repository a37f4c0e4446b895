/*
 * Bullet extension for AI shots. It holds a UFPS damage amount and caches its transform when it
 * starts. Its trigger filter passes only contacts with non-trigger colliders not tagged Projectile
 * or BulletIgnore.
 */
using UnityEngine;
using SilverAI.Core;

namespace SilverAI.Extensions.UFPSBridge
{
    public class UFPSAIBulletDamageAddon : SilverExtension
    {      
        Transform transform_cache;

        public float UFPSDamage = 0.1f;

        // Use this for initialization
        void Start()
        {
            transform_cache = transform;
        }

        void OnTriggerEnter(Collider other)
        {
            if (!other.isTrigger && other.gameObject.tag != "Projectile" && other.gameObject.tag != "BulletIgnore")
            {
            }
        }
    }
}
