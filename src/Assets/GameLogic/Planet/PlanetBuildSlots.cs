/*
 * Records which mesh triangles hold a building, keyed by triangle index; a slot is free until
 * TakeSlot fills it, and a second TakeSlot replaces that building.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.GameLogic.Planet
{
    public class PlanetBuildSlots
    {
        private readonly Dictionary<int, GameObject> slots = new Dictionary<int, GameObject>();

        public bool IsFree(int triangleIndex)
        {
            return !slots.ContainsKey(triangleIndex);
        }

        public void TakeSlot(int triangleIndex, GameObject building)
        {
            slots[triangleIndex] = building;
        }
    }
}
