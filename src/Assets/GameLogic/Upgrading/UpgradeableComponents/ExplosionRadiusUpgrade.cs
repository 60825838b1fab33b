/*
 * dataFolder is joined to ExplosionRadius without a separator, so if it names a folder it must end
 * with its own slash.
 */
using Assets.GameLogic.Components;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public class ExplosionRadiusUpgrade : ComponentUpgrade
    {
        public ExplosionRadiusUpgrade(TowerUpgradeManager towerUpgradeManager, ExplosionRadius explosionRadius, string dataFolder)
            : base(towerUpgradeManager, explosionRadius, dataFolder + "ExplosionRadius", value => explosionRadius.value = value) { }
    }
}
