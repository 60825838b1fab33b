/*
 * Hit points; Heal adds but caps at MaxHealth, so 8 of 10 healed by 5 gives 10.
 */
using System;
using UnityEngine;

namespace Assets.GameLogic.Components
{
    public class Health : MonoBehaviour
    {
        public int MaxHealth;
        public int CurrentHealth;

        public void Heal(int amount)
        {
            CurrentHealth = Math.Min(MaxHealth, CurrentHealth + amount);
        }
    }
}
