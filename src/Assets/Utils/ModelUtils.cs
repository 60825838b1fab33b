using System;
using Assets.Data.Models;

namespace Assets.Utils
{
    /// <summary>
    /// Level 1 is the first entry; a level past the last entry gets the last.
    /// </summary>
    public static class ModelUtils
    {
        public static ActionLevelData GetActionModelDetails(ActionItemData model, int level)
        {
            return AtLevel(model.levels, level);
        }

        public static T GetLevelDetails<T>(AllDataValues<T> model, int level)
        {
            return AtLevel(model.levels, level);
        }

        private static T AtLevel<T>(T[] levels, int level)
        {
            return levels[Math.Min(level, levels.Length) - 1];
        }
    }
}
