/*
 * One level's healing value read from JSON: a health amount.
 */
namespace Assets.Data.Models.OtherActions
{
    public class HealingModel
    {
        public int health;
    }
}
