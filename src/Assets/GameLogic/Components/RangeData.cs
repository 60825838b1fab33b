/*
 * Range stat, which RangeUpgrade overwrites with each level's value.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class RangeData : MonoBehaviour
    {
        public float value;
    }
}
