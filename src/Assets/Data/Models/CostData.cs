/*
 * What one level costs, in gold, titanium and wood.
 */
namespace Assets.Data.Models
{
    public class CostData
    {
        public int gold;
        public int titanium;
        public int wood;
    }
}
