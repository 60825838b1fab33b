/*
 * Gives the crystal three heal buttons in the action menu. Start loads the heal action's title and
 * costs and the healing values for each level, then sets the crystal to 600 of 600 health.
 * GetActionMenuData relies on both being loaded. The buttons for levels 1, 2 and 3 share one
 * title, and each is priced at its own level.
 */
using Assets.Data.Models;
using Assets.Data.Models.OtherActions;
using Assets.Data.Models.Upgrades;
using Assets.Data.Services;
using Assets.GameLogic.Components;
using Assets.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Actions
{
    public class CrystalActionMenuData : MonoBehaviour, IActionMenuData
    {
        [SerializeField]
        private Health healthComponent;

        private ActionItemData actionData;
        private AllDataValues<HealingModel> model;

        private void Start()
        {
            actionData = new ActionsService().GetCrystalHealingActionModel();
            model = new DataValuesService().GetCrystalHealingData();

            healthComponent.MaxHealth = 600;
            healthComponent.CurrentHealth = healthComponent.MaxHealth;
        }

        public List<ActionButtonViewModel> GetActionMenuData()
        {
            // The level chooses the health amount from model only when the button is clicked. For
            // example, the level 2 button heals by level 2's health value.
            Action<int> healCrystal = (int level) =>
            {
                healthComponent.Heal(ModelUtils.GetLevelDetails(
                    model, level).health);
            };

            var list = new List<ActionButtonViewModel>
            {
                ActionButtonViewModelFactory.CreateAction(actionData, 1, () => healCrystal(1)),
                ActionButtonViewModelFactory.CreateAction(actionData, 2, () => healCrystal(2)),
                ActionButtonViewModelFactory.CreateAction(actionData, 3, () => healCrystal(3))
            };

            return list;
        }
    }
}
