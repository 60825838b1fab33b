/*
 * A tower's attack speed stat, which AttackSpeedUpgrade overwrites at each level.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class AttackSpeed : MonoBehaviour
    {
        public float value;
    }
}
