/*
 * Supplies the bouncer tower's upgrades to the action menu. Each call returns a new list of four
 * upgrades, each given the manager, the serialized component it changes and the prefix
 * "BouncerTowerUpgradeData/". ShowActionsMenu shows their buttons in this order, with bounce count
 * first.
 */
using Assets.GameLogic.Components;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    public class BouncerTowerActionMenuData : MonoBehaviour, IUpgradeActionsMenuData
    {
        [SerializeField]
        private Damage damage;
        [SerializeField]
        private RangeData range;
        [SerializeField]
        private AttackSpeed attackSpeed;
        [SerializeField]
        private BounceCount bounceCount;

        public List<IUpgrade> GetUpgradeModels(Upgrading.TowerUpgradeManager tum)
        {
            return new List<IUpgrade>
            {
                new BounceCountUpgrade(tum, bounceCount, "BouncerTowerUpgradeData/"),
                new DamageUpgrade(tum, damage, "BouncerTowerUpgradeData/"),
                new RangeUpgrade(tum, range, "BouncerTowerUpgradeData/"),
                new AttackSpeedUpgrade(tum, attackSpeed, "BouncerTowerUpgradeData/"),
            };
        }
    }
}
