/*
 * One level's stat value, which ComponentUpgrade.ApplyLevel writes into a component.
 */
namespace Assets.Data.Models.Upgrades
{
    public class UpgradeModel
    {
        public float value;
    }
}
