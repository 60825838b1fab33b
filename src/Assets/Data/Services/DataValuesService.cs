/*
 * Parses per-level value tables from Resources; CrystalHealingData is the same asset that
 * ActionsService reads as an action model. Each call reloads the file.
 */
using Assets.Data.Models;
using Assets.Data.Models.OtherActions;
using Assets.Data.Models.Upgrades;
using UnityEngine;

namespace Assets.Data.Services
{
    public class DataValuesService
    {
        public AllDataValues<HealingModel> GetCrystalHealingData()
        {
            return JsonUtility.FromJson<AllDataValues<HealingModel>>(Resources.Load<TextAsset>("CrystalHealingData").text);
        }

        public AllDataValues<UpgradeModel> GetUpgradeData(string path)
        {
            return JsonUtility.FromJson<AllDataValues<UpgradeModel>>(Resources.Load<TextAsset>(path).text);
        }
    }
}
