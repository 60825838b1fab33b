/*
 * Reads JSON assets from Resources and parses them into action models: the building list from
 * BuildingsData, or any action by path, crystal healing included. Nothing is cached, so each call
 * reads the file again.
 */
using Assets.Data.Models;
using UnityEngine;

namespace Assets.Data.Services
{
    public class ActionsService
    {
        public AllBuildingsData GetBuildingData()
        {
            return JsonUtility.FromJson<AllBuildingsData>(Resources.Load<TextAsset>("BuildingsData").text);
        }

        public ActionItemData GetCrystalHealingActionModel()
        {
            return GetActionModel("CrystalHealingData");
        }

        public ActionItemData GetActionModel(string path)
        {
            return JsonUtility.FromJson<ActionItemData>(Resources.Load<TextAsset>(path).text);
        }
    }
}
