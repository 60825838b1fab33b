using Assets.GameLogic.Components;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    /// <summary>
    /// The order of this list is the order of the upgrade buttons, explosion radius first.
    /// </summary>
    public class CannonTowerActionMenuData : MonoBehaviour, IUpgradeActionsMenuData
    {
        [SerializeField]
        private Assets.GameLogic.Components.Damage damage;
        [SerializeField]
        private Assets.GameLogic.Components.RangeData range;
        [SerializeField]
        private Assets.GameLogic.Components.AttackSpeed attackSpeed;
        [SerializeField]
        private Assets.GameLogic.Components.ExplosionRadius explosionRadius;

        public List<Upgrading.UpgradeableComponents.IUpgrade> GetUpgradeModels(Upgrading.TowerUpgradeManager tum)
        {
            // All four upgrades share the "CannonTowerUpgradeData/" prefix, trailing slash
            // included.
            return new List<Upgrading.UpgradeableComponents.IUpgrade>
            {
                new ExplosionRadiusUpgrade(tum, explosionRadius, "CannonTowerUpgradeData/"),
                new DamageUpgrade(tum, damage, "CannonTowerUpgradeData/"),
                new RangeUpgrade(tum, range, "CannonTowerUpgradeData/"),
                new AttackSpeedUpgrade(tum, attackSpeed, "CannonTowerUpgradeData/"),
            };
        }
    }
}
