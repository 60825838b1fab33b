/*
 * Explosion radius stat, which ExplosionRadiusUpgrade overwrites at each level.
 */
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class ExplosionRadius : MonoBehaviour
    {
        public float value;
    }
}
