// Small working replacement for the SilverAI asset's core (the asset can't be had here), with only
// the members the scripts call.
using UnityEngine;

namespace SilverAI.Core
{
    // Base of the SilverAI extensions (the UFPSBridge bullet addons).
    public class SilverExtension : MonoBehaviour
    {
    }

    public class Health : MonoBehaviour
    {
        public float health = 100;
        public bool alive = true;
        public float lastDamage;

        float fullHealth = 100;
        bool receivingDamage;

        public void takeDamage(float amount)
        {
            health -= amount;
            lastDamage = amount;
            receivingDamage = true;
            if (health <= 0)
                alive = false;
        }

        // True once after damage was taken.
        public bool checkIfReceivingDamage()
        {
            bool received = receivingDamage;
            receivingDamage = false;
            return received;
        }

        public void resetHealth(float value)
        {
            health = fullHealth = value;
            alive = true;
        }

        public float getHealthPercentage()
        {
            return health * 100 / fullHealth;
        }
    }

    // Marks a hit area where a player bullet kills outright.
    public class InstantKillHitArea : MonoBehaviour
    {
    }

    public class DeathEffectsBasic : MonoBehaviour
    {
        public float chanceOfRevive;
    }
}
