/*
 * Awake parses StartingProgress from Resources into Current, which stays null until Awake runs.
 */
using UnityEngine;

namespace Assets.Data.Models
{
    public class GameProgressData : MonoBehaviour
    {
        public GameProgress Current { get; private set; }

        private void Awake()
        {
            Current = JsonUtility.FromJson<GameProgress>(Resources.Load<TextAsset>("StartingProgress").text);
        }
    }
}
