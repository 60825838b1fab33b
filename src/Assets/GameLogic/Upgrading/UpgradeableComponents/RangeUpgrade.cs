/*
 * Range upgrade: each level's value from dataFolder plus Range replaces range.value.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class RangeUpgrade : ComponentUpgrade
    {
        public RangeUpgrade(TowerUpgradeManager towerUpgradeManager, RangeData range, string dataFolder)
            : base(towerUpgradeManager, range, dataFolder + "Range", value => range.value = value) { }
    }
}
