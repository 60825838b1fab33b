/*
 * One level of an action, holding only that level's cost.
 */
namespace Assets.Data.Models
{
    public class ActionLevelData
    {
        public CostData cost;
    }
}
