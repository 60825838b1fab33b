/*
 * Supplies the cannon tower's upgrades to the action menu. Each call returns a new list of four
 * upgrades, each given the manager, the serialized component it changes and the prefix
 * "CannonTowerUpgradeData/". ShowActionsMenu shows their buttons in this order, with explosion
 * radius first.
 */
using Assets.GameLogic.Components;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    public class CannonTowerActionMenuData : MonoBehaviour, IUpgradeActionsMenuData
    {
        [SerializeField]
        private Damage damage;
        [SerializeField]
        private RangeData range;
        [SerializeField]
        private AttackSpeed attackSpeed;
        [SerializeField]
        private ExplosionRadius explosionRadius;

        public List<IUpgrade> GetUpgradeModels(Upgrading.TowerUpgradeManager tum)
        {
            return new List<IUpgrade>
            {
                new ExplosionRadiusUpgrade(tum, explosionRadius, "CannonTowerUpgradeData/"),
                new DamageUpgrade(tum, damage, "CannonTowerUpgradeData/"),
                new RangeUpgrade(tum, range, "CannonTowerUpgradeData/"),
                new AttackSpeedUpgrade(tum, attackSpeed, "CannonTowerUpgradeData/"),
            };
        }
    }
}
