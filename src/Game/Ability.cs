using System;
using System.Collections.Generic;
using Game;
using TanksMP;
using UnityEngine;

namespace Game
{
    /// <summary>What can be told which trigger fires its extra skill.</summary>
    public interface IIOTriggerType
    {
        Func<TriggerType> Get_TriggerType { get; set; }
    }

    public class IOAbilityReleaseInfo
    {
        public Vector3 worldDir;
        public Vector3 worldPos;
        public int slotId;
        public int abilityId;
    }

    /// <summary>Holds one AbilityCombo a slot.</summary>
    public class AbilityManager
    {
        /// <summary>
        /// Keyed by slot id: one combo per slot, and a later add replaces it.
        /// </summary>
        readonly Dictionary<int, AbilityCombo> combos = new Dictionary<int, AbilityCombo>();

        public AbilityCombo GetAbilityComboBySlotId(int slotId)
        {
            // Null when the slot is empty.
            return combos.TryGetValue(slotId, out var combo) ? combo : null;
        }

        public void AddAbility(int abilityId, int slotId, GameUnitBase owner)
        {
            // An id missing from the table gives null, and then the slot keeps whatever combo it
            // had.
            var ability = ConfAbility.Get(abilityId);
            if (ability != null)
            {
                // The new combo has no owner or slot id until BindOwner sets them.
                combos[slotId] = new AbilityCombo { currentAbility = ability };
            }
        }

        public void RemoveAbility(int slotId)
        {
            // Removing an empty slot does nothing.
            combos.Remove(slotId);
        }
    }

    public class AbilityCombo
    {
        public ConfAbility currentAbility;
        public GameUnitBase owner;
        public int slotId;

        public ConfAbility GetCurrentAbility()
        {
            return currentAbility;
        }

        public void BindOwner(GameUnitBase owner, int slotId)
        {
            this.owner = owner;
            this.slotId = slotId;
        }
    }
}

namespace TanksMP
{
    public class GameUnitBase : MonoBehaviour, IIOTriggerType
    {
        public AbilityManager abilityManager = new AbilityManager();
        /// <summary>
        /// Null until something sets it, and calling it before then throws.
        /// </summary>
        public Func<TriggerType> Get_TriggerType { get; set; }

        /// <summary>Releasing is the engine's part, out of reach here, so the release is logged.</summary>
        public void TriggerRelease(IOAbilityReleaseInfo info)
        {
            Debug.Log(gameObject.name + " releases ability " + info.abilityId + " in slot " + info.slotId + " at " + info.worldPos + " towards " + info.worldDir);
        }
    }

    public class Player : GameUnitBase
    {
        public int skinID;
    }
}
