/*
 * Upgrades AttackSpeed from the table at dataFolder plus AttackSpeed, writing each level's value
 * into the component.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class AttackSpeedUpgrade : ComponentUpgrade
    {
        public AttackSpeedUpgrade(TowerUpgradeManager towerUpgradeManager, AttackSpeed attackSpeed, string dataFolder)
            : base(towerUpgradeManager, attackSpeed, dataFolder + "AttackSpeed", value => attackSpeed.value = value) { }
    }
}
