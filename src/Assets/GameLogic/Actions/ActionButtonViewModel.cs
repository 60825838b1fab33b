/*
 * What one menu button shows and does: title, thumbnail, cost and the click action.
 */
using System;

namespace Assets.GameLogic.Actions
{
    public class ActionButtonViewModel
    {
        public string Title { get; set; }
        public string ThumbnailUrl { get; set; }
        public UpgradeCostViewModel UpgradeCost { get; set; }
        public Action OnClick { get; set; }
    }
}
