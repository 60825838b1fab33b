/*
 * Generic JSON root holding one value entry per level.
 */
namespace Assets.Data.Models
{
    public class AllDataValues<T>
    {
        public T[] levels;
    }
}
