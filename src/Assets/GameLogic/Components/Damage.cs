/*
 * Damage stat, which DamageUpgrade overwrites with each level's value.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class Damage : MonoBehaviour
    {
        public float value;
    }
}
