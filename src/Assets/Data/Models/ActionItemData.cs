/*
 * Parsed action entry: a title, a background URL string and per-level data.
 */
namespace Assets.Data.Models
{
    public class ActionItemData
    {
        public string title;
        public string backgroundUrl;
        public ActionLevelData[] levels;
    }
}
