using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Game
{
    public enum AbilitySlotType { Normal, Energy, VirtualMoney }
    /// <summary>
    /// Numbering starts at 1, so Dynamic is 2 and 0 names no type.
    /// </summary>
    public enum SummonType { Static = 1, Dynamic }
    public enum TriggerType { None, Hit }

    /// <summary>
    /// A config table: its rows are read once from Conf/(table name).json beside the program.
    /// </summary>
    public class ConfBase<T> where T : ConfBase<T>
    {
        /// <summary>
        /// This runs once per table, on first use. A missing file or a repeated ID throws there,
        /// and every later use of that table throws too.
        /// </summary>
        static readonly Dictionary<int, T> rows = JsonConvert.DeserializeObject<List<T>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Conf", typeof(T).Name + ".json"))).ToDictionary(row => row.ID);

        public int ID;

        /// <summary>
        /// Returns null for an id not in the table.
        /// </summary>
        public static T Get(int id)
        {
            return rows.TryGetValue(id, out var row) ? row : null;
        }
    }

    public class ConfAbility : ConfBase<ConfAbility>
    {
        public int costType;
        public int[] abilitySubs;
    }

    public class ConfAbilitySub : ConfBase<ConfAbilitySub>
    {
        public int[] shootObjects;
    }

    public class ConfAbilityBullet : ConfBase<ConfAbilityBullet>
    {
        public bool summon;
        public int summonType;
        public int summonId;
        public TriggerType TriggerAddtionalType;
    }

    public class ConfSkin : ConfBase<ConfSkin>
    {
        /// <summary>A summon's id, mapped to the one this skin uses in its place.</summary>
        public Dictionary<int, int> summons;
    }

    public static class EXFUNCS
    {
        public static int GetSummonId(int summonId, int skinID)
        {
            var skin = ConfSkin.Get(skinID);
            // If skin 1 maps {5: 9}, then GetSummonId(5, 1) is 9. A missing skin, map or entry
            // gives summonId back unchanged.
            return skin != null && skin.summons != null && skin.summons.TryGetValue(summonId, out var own) ? own : summonId;
        }
    }
}
