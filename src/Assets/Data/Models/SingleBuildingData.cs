/*
 * Building entry: the action data plus a save id and prefab name.
 */
namespace Assets.Data.Models
{
    public class SingleBuildingData : ActionItemData
    {
        public string unlockedSaveId;
        public string prefabName;
    }
}
