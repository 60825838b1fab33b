/*
 * Silence stat, which SilenceUpgrade overwrites with each level's value.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class Silence : MonoBehaviour
    {
        public float value;
    }
}
