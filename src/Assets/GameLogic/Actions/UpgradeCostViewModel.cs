/*
 * Cost shown on a button, in gold, titanium and wood.
 */
namespace Assets.GameLogic.Actions
{
    public class UpgradeCostViewModel
    {
        public int Gold { get; set; }
        public int Titanium { get; set; }
        public int Wood { get; set; }
    }
}
