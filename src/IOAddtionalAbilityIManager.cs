/*
 * Binds a summoned ability to one of two extra slots on a unit and later releases it.
 * CheckBindAddtionalAbility chooses the slot from the ability's cost type. It then follows the
 * ability's first sub-ability and first shoot object to a dynamic-summon bullet, replaces the
 * slot's ability with the resolved summon, and adds a trigger-type handler to the supplied
 * trigger. CheckAdditionalTigger decides whether a collider, or a call with no collider, counts as
 * a hit. When call is set, it hands off to TriggerAdditional_Ability, which releases the common
 * slot's ability from a given object's position and facing.
 */
using UnityEngine;
using TanksMP;
using static Game.ConfAbilitySub;
using Game;

public static class IOAddtionalAbilityIManager
{

    /// <summary>
    /// Extra slot ids: energy-cost abilities bind to the rage slot, virtual-money ones to the
    /// common slot.
    /// </summary>
    public const int SLOT_ADDTIONAL_RAGE_SKILL = 10001;
    public const int SLOT_ADDTIONAL_COMMON_SKILL = 10002;


    public static void CheckBindAddtionalAbility(int abilityId, GameUnitBase owner, IIOTriggerType ioTrigger)
    {
        var abilityManager = owner.abilityManager;
        var confAbility = ConfAbility.Get(abilityId);
        if (confAbility == null)
        {
            return;
        }

        int slot = 0;
        // Any other cost type leaves the unit's slots unchanged.
        if (confAbility.costType == (int)AbilitySlotType.Energy)
        {
            slot = SLOT_ADDTIONAL_RAGE_SKILL;
        }
        else if (confAbility.costType == (int)AbilitySlotType.VirtualMoney)
        {
            slot = SLOT_ADDTIONAL_COMMON_SKILL;
        }
        else
        {
            return;
        }

        if (confAbility != null)
        {
            if (confAbility.abilitySubs == null || confAbility.abilitySubs.Length <= 0)
            {
                return;
            }
            // Only the first sub-ability and its first shoot object are read; a missing or empty
            // array ends the bind.
            var confAbilitySub = ConfAbilitySub.Get(confAbility.abilitySubs[0]);
            if (confAbilitySub == null || confAbilitySub.shootObjects == null || confAbilitySub.shootObjects.Length <= 0)
            {
                return;
            }

            var confAbilityBullet = ConfAbilityBullet.Get(confAbilitySub.shootObjects[0]);
            if(confAbilityBullet != null && confAbilityBullet.summon && confAbilityBullet.summonType == (int)SummonType.Dynamic)
            {
                // Casts owner to Player for its skin; a non-Player owner has none and keeps the bullet's summon.
                int summonID = EXFUNCS.GetSummonId( confAbilityBullet.summonId,(owner as Player)?.skinID ?? 0);

                var comb = abilityManager.GetAbilityComboBySlotId(slot);

                // Stops when the summon resolves to the ability being bound or to what the slot
                // already holds, so a repeated bind neither replaces the slot nor adds another
                // handler.
                if (summonID == abilityId){
                    return;
                }

                if (comb != null && comb.currentAbility != null && summonID == comb.currentAbility.ID){

                    return;
                }

                var triggerType = confAbilityBullet.TriggerAddtionalType;
                // Adds a handler each time a bind gets this far; the trigger type is captured
                // when the handler is added.
                ioTrigger.Get_TriggerType+=(() =>
                {
                    return triggerType;
                });

                // The slot is cleared before the summon is added, and the combo is looked up again
                // after the add so the bind goes to the combo the slot now holds.
                abilityManager.RemoveAbility(slot);
                abilityManager.AddAbility(summonID,slot, owner);


                var comb2 = abilityManager.GetAbilityComboBySlotId(slot);
                if (comb2 != null)
                {
                    comb2.BindOwner(owner,slot);

                    Debug.Log("CheckBindAddtional===========abilityId:" + abilityId + "ADD:"+ summonID);
                }
            }
        }
    }


    public static bool CheckAdditionalTigger(Collider col, TriggerType triggerType, GameUnitBase owner, GameObject summonerObj,int summonerId, bool call = false)
    {
        // With no collider, only a call with TriggerType.None releases. With a collider, one
        // carrying a Player returns true even when call is false, but releases nothing then.
        if (col == null)
        {  
            if (call == true && triggerType == TriggerType.None)
            {
                TriggerAdditional_Ability(owner , summonerObj, summonerId);
                return true;
            }
        }
        else
        {
            if (col.GetComponent<Player>() == null)
            {
                return false;
            }
            else if (col.GetComponent<Player>() != null)
            {
                if (call == true)
                {
                    TriggerAdditional_Ability(owner, summonerObj, summonerId);
                }

                return true;
            }
        }

        return false;
    }
 
    public static void TriggerAdditional_Ability(GameUnitBase owner, GameObject gameObject, int summonerId)
    {
        int slot = SLOT_ADDTIONAL_COMMON_SKILL; 

        var abilityManager = owner.abilityManager;
        var comb = abilityManager.GetAbilityComboBySlotId(slot);

        if (comb == null){
            return ;
        }

        // Release always reads the common slot, never the rage slot.
        int id = comb.GetCurrentAbility().ID;

        IOAbilityReleaseInfo abilityReleaseInfo = new IOAbilityReleaseInfo();

        // Direction and position come from the passed object, not from the owner.
        abilityReleaseInfo.worldDir = gameObject.transform.forward;
        abilityReleaseInfo.worldPos = gameObject.transform.position;
        abilityReleaseInfo.slotId = SLOT_ADDTIONAL_COMMON_SKILL;
        abilityReleaseInfo.abilityId = id;

        // Releases only a positive id that differs from summonerId; with summonerId 7 and the slot
        // holding 7, nothing fires.
        if (id > 0 && summonerId != id){

            owner.TriggerRelease(abilityReleaseInfo);
        }
    }
}
