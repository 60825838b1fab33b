/*
 * ContainsId is true for an id in either list, IsUnlocked only for unlockedIds; a null list makes
 * Contains throw.
 */
using System.Linq;

namespace Assets.Data.Models
{
    public class GameProgress
    {
        public string[] unlockedIds;
        public string[] lockedIds;

        public bool ContainsId(string id)
        {
            return IsUnlocked(id) || lockedIds.Contains(id);
        }

        public bool IsUnlocked(string id)
        {
            return unlockedIds.Contains(id);
        }
    }
}
