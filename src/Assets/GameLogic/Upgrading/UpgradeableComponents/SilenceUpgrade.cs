/*
 * Silence upgrade: each level's value from dataFolder plus Silence is written to silence.value.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class SilenceUpgrade : ComponentUpgrade
    {
        public SilenceUpgrade(TowerUpgradeManager towerUpgradeManager, Silence silence, string dataFolder)
            : base(towerUpgradeManager, silence, dataFolder + "Silence", value => silence.value = value) { }
    }
}
