/*
 * A subclass supplies the component, a Resources path and a setter for its value, and the
 * component serves as TowerUpgradeManager's level key. The same path feeds both GetActionItemData
 * and ApplyLevel, so each level entry in that JSON needs a cost and a value. ApplyLevel reloads
 * the file on every call; level 5 in a three-entry table uses the third value.
 */
using System;
using Assets.Data.Models;
using Assets.Data.Services;
using Assets.Utils;
using UnityEngine;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public abstract class ComponentUpgrade : IUpgrade
    {
        protected readonly TowerUpgradeManager towerUpgradeManager;
        private readonly Component component;
        private readonly string dataPath;
        private readonly Action<float> setValue;

        protected ComponentUpgrade(TowerUpgradeManager towerUpgradeManager, Component component, string dataPath, Action<float> setValue)
        {
            this.towerUpgradeManager = towerUpgradeManager;
            this.component = component;
            this.dataPath = dataPath;
            this.setValue = setValue;
        }

        public Component GetComponent()
        {
            return component;
        }

        public ActionItemData GetActionItemData()
        {
            return new ActionsService().GetActionModel(dataPath);
        }

        public void ApplyLevel(int level)
        {
            setValue(ModelUtils.GetLevelDetails(new DataValuesService().GetUpgradeData(dataPath), level).value);
        }
    }
}
