/*
 * Holds the three resources and spends all or nothing: PurchaseIfPossible subtracts only when
 * HasFunds finds every amount covered, so 100 gold against a 120 gold cost leaves all three
 * unchanged.
 */
using UnityEngine;

namespace Assets.GameLogic.Resources
{
    public class GatheredResources : MonoBehaviour
    {
        [SerializeField]
        private int gold;
        [SerializeField]
        private int titanium;
        [SerializeField]
        private int wood;

        public bool HasFunds(int gold, int titanium, int wood)
        {
            return this.gold >= gold && this.titanium >= titanium && this.wood >= wood;
        }

        public void PurchaseIfPossible(int gold, int titanium, int wood)
        {
            if (!HasFunds(gold, titanium, wood))
                return;

            this.gold -= gold;
            this.titanium -= titanium;
            this.wood -= wood;
        }
    }
}
