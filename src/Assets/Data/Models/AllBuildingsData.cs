/*
 * Root of the buildings JSON: an array of building entries.
 */
namespace Assets.Data.Models
{
    public class AllBuildingsData
    {
        public SingleBuildingData[] buildings;
    }
}
