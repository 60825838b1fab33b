/*
 * Counts upgrade levels per component instance, starting at 1. Upgrade stores the next level
 * before the IUpgrade applies its value, so a fresh component's first upgrade applies level 2.
 */
using System.Collections.Generic;
using Assets.GameLogic.Upgrading.UpgradeableComponents;
using UnityEngine;

namespace Assets.GameLogic.Upgrading
{
    public class TowerUpgradeManager : MonoBehaviour
    {
        private readonly Dictionary<Component, int> levels = new Dictionary<Component, int>();

        public int GetLevel(Component component)
        {
            return levels.TryGetValue(component, out var level) ? level : 1;
        }

        public void Upgrade(IUpgrade upgrade)
        {
            var level = GetLevel(upgrade.GetComponent()) + 1;
            levels[upgrade.GetComponent()] = level;
            upgrade.ApplyLevel(level);
        }
    }
}
