/*
 * Writes each level's value from dataFolder plus BounceCount into the BounceCount component it was
 * given.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class BounceCountUpgrade : ComponentUpgrade
    {
        public BounceCountUpgrade(TowerUpgradeManager towerUpgradeManager, BounceCount bounceCount, string dataFolder)
            : base(towerUpgradeManager, bounceCount, dataFolder + "BounceCount", value => bounceCount.value = value) { }
    }
}
