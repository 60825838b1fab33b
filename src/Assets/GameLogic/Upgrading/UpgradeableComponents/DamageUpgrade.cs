/*
 * Damage upgrade: values come from dataFolder plus Damage and replace damage.value at each level.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class DamageUpgrade : ComponentUpgrade
    {
        public DamageUpgrade(TowerUpgradeManager towerUpgradeManager, Damage damage, string dataFolder)
            : base(towerUpgradeManager, damage, dataFolder + "Damage", value => damage.value = value) { }
    }
}
