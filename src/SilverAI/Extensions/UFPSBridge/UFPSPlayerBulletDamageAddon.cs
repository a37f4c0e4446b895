/*
 * Bullet for the player's shots that acts once. On its first Update it raycasts forward up to
 * hitDistance, damages any Health it hits, spawns hit effects at the hit point and destroys
 * itself. Hit areas with InstantKillHitArea lose any revive chance and take lethal damage; others
 * take UFPSDamage.
 */
using UnityEngine;
using SilverAI.Core;

namespace SilverAI.Extensions.UFPSBridge
{
    public class UFPSPlayerBulletDamageAddon : SilverExtension
    {       
        Transform transform_cache;

        public GameObject onHitEffects;
        public float UFPSDamage = 75f;
        public float hitDistance = 55;
        public float selfDestroyTime = 2;
        
        void Start()
        {
            transform_cache = transform;
            // Fallback lifetime timer; Update also destroys the object at the end of its first
            // frame.
            Destroy(gameObject, selfDestroyTime);   
        }

        void Update()
        {
            RaycastHit hit;
            Vector3 forward = transform_cache.TransformDirection(Vector3.forward);
            

            if (Physics.Raycast(transform.position, forward, out hit, hitDistance))
            {
                if (hit.transform.gameObject.GetComponent<Health>() != null)
                {
                    if (hit.transform.gameObject.GetComponent<InstantKillHitArea>() != null)
                    {
                        if (hit.transform.gameObject.GetComponent<DeathEffectsBasic>() != null)
                        {
                            hit.transform.gameObject.GetComponent<DeathEffectsBasic>().chanceOfRevive = 0;
                        }
                        // GetComponentInParent checks the hit object first and then its parents;
                        // chanceOfRevive is zeroed before the 9999 damage lands.
                        hit.transform.gameObject.GetComponentInParent<Health>().takeDamage(9999);
                    }
                    else
                    {
                        hit.transform.gameObject.GetComponent<Health>().takeDamage(UFPSDamage);
                    }
                    
                }
            }

            // hit.transform stays null when the ray missed, so effects spawn only on a real hit.
            if (onHitEffects != null && transform_cache != null && hit.transform != null)
            {
                Instantiate(onHitEffects, hit.point, transform_cache.rotation);
            }

            Destroy(gameObject);
        }
    }
}
