/*
 * Bounce count stat, which BounceCountUpgrade overwrites at each level.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class BounceCount : MonoBehaviour
    {
        public float value;
    }
}
