using Assets.GameLogic.Components;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    /// <summary>
    /// The order of this list is the order of the upgrade buttons in the menu, bounce count first.
    /// </summary>
    public class BouncerTowerActionMenuData : MonoBehaviour, IUpgradeActionsMenuData
    {
        [SerializeField]
        private Assets.GameLogic.Components.Damage damage;
        [SerializeField]
        private Assets.GameLogic.Components.RangeData range;
        [SerializeField]
        private Assets.GameLogic.Components.AttackSpeed attackSpeed;
        [SerializeField]
        private Assets.GameLogic.Components.BounceCount bounceCount;

        public List<Upgrading.UpgradeableComponents.IUpgrade> GetUpgradeModels(Upgrading.TowerUpgradeManager tum)
        {
            // Every upgrade reads its data under the same folder prefix; the trailing slash is
            // part of the path.
            return new List<Upgrading.UpgradeableComponents.IUpgrade>
            {
                new BounceCountUpgrade(tum, bounceCount, "BouncerTowerUpgradeData/"),
                new DamageUpgrade(tum, damage, "BouncerTowerUpgradeData/"),
                new RangeUpgrade(tum, range, "BouncerTowerUpgradeData/"),
                new AttackSpeedUpgrade(tum, attackSpeed, "BouncerTowerUpgradeData/"),
            };
        }
    }
}
