/*
 * Gives an object's upgrades, built against the TowerUpgradeManager that keeps their levels.
 */
using System.Collections.Generic;
using Assets.GameLogic.Upgrading;
using Assets.GameLogic.Upgrading.UpgradeableComponents;

namespace Assets.GameLogic.Actions
{
    public interface IUpgradeActionsMenuData
    {
        List<IUpgrade> GetUpgradeModels(TowerUpgradeManager tum);
    }
}
