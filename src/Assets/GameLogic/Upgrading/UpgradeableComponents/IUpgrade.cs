/*
 * One stat upgrade: its component keys the level, and ApplyLevel sets that level's value.
 */
using Assets.Data.Models;
using UnityEngine;

namespace Assets.GameLogic.Upgrading.UpgradeableComponents
{
    public interface IUpgrade
    {
        Component GetComponent();
        ActionItemData GetActionItemData();
        void ApplyLevel(int level);
    }
}
