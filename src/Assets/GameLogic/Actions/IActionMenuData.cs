/*
 * Supplies the list of action buttons an object offers.
 */
using System.Collections.Generic;

namespace Assets.GameLogic.Actions
{
    public interface IActionMenuData
    {
        List<ActionButtonViewModel> GetActionMenuData();
    }
}
