/*
 * Builds ActionButtonViewModel objects that pair a title, a thumbnail and a three-resource cost
 * with a click action. Costs come from the item's per-level details through ModelUtils. Upgrade
 * actions take their level from TowerUpgradeManager, while plain actions get their level and click
 * handler from the caller.
 */
using Assets.Utils;
using Assets.Data.Models;
using Assets.GameLogic.Upgrading;
using System;

namespace Assets.GameLogic.Actions
{
    public static class ActionButtonViewModelFactory
    {
        /// <summary>
        /// Looks up the same level's details three times, once for each resource.
        /// </summary>
        private static UpgradeCostViewModel GetUpgradeCost(ActionItemData model, int level)
        {
            return new UpgradeCostViewModel
            {
                Gold = ModelUtils.GetActionModelDetails(model, level).cost.gold,
                Titanium = ModelUtils.GetActionModelDetails(model, level).cost.titanium,
                Wood = ModelUtils.GetActionModelDetails(model, level).cost.wood
            };
        }

        public static ActionButtonViewModel CreateUpgradeAction(TowerUpgradeManager towerUpgradeManager,
            Upgrading.UpgradeableComponents.IUpgrade upgrade)
        {
            // The level is read when the model is built, so the price stays at this level until
            // the menu is rebuilt.
            var level = towerUpgradeManager.GetLevel(upgrade.GetComponent());
            var data = upgrade.GetActionItemData();

            ActionButtonViewModel returnModel = new ActionButtonViewModel()
            {
                Title = data.title,
                ThumbnailUrl = data.backgroundUrl,
                UpgradeCost = GetUpgradeCost(data, level),
                OnClick = () =>
                {
                    towerUpgradeManager.Upgrade(upgrade);
                },
            };

            return returnModel;
        }

        public static ActionButtonViewModel CreateAction(ActionItemData actionData, int level, Action onClick)
        {
            ActionButtonViewModel returnModel = new ActionButtonViewModel()
            {
                Title = actionData.title,
                ThumbnailUrl = actionData.backgroundUrl,
                UpgradeCost = GetUpgradeCost(actionData, level),
                OnClick = onClick,
            };

            return returnModel;
        }
    }
}
