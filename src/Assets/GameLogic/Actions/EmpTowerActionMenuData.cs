/*
 * Supplies the EMP tower's upgrades to the action menu. Each call returns a new list of four
 * upgrades, each given the manager, the serialized component it changes and the prefix
 * "EmpTowerUpgradeData/". ShowActionsMenu shows their buttons in this order, with silence first.
 */
using Assets.GameLogic.Components;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    public class EmpTowerActionMenuData : MonoBehaviour, IUpgradeActionsMenuData
    {
        [SerializeField]
        private Damage damage;
        [SerializeField]
        private RangeData range;
        [SerializeField]
        private AttackSpeed attackSpeed;
        [SerializeField]
        private Silence silence;

        private Upgrading.TowerUpgradeManager towerUpgradeManager;

        public List<IUpgrade> GetUpgradeModels(Upgrading.TowerUpgradeManager tum)
        {
            return new List<IUpgrade>
            {
                new SilenceUpgrade(tum, silence, "EmpTowerUpgradeData/"),
                new DamageUpgrade(tum, damage, "EmpTowerUpgradeData/"),
                new RangeUpgrade(tum, range, "EmpTowerUpgradeData/"),
                new AttackSpeedUpgrade(tum, attackSpeed, "EmpTowerUpgradeData/")
            };
        }
    }
}
