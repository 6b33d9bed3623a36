/*
 * Keeps the local player's commands as plain fields on a blackboard, which each PlayerController
 * builds for itself in its constructor. LPersistentData.backboard reaches the blackboard through
 * the active scene. Callers set and clear the fields through the small Write_ and Erase_ methods.
 * MissionUtils.WriteMoveGolesToBlackboard replaces QueSubGole with its steps and sets IsAutoMiss.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for the local player's behaviour tree in the game's world (its movement and
    /// combat are not here): the blackboard keeps the commands written to it.
    /// </summary>
    public class PlayerBT
    {
        public class Blackboard
        {
            /// <summary>
            /// The controller that owns this blackboard; PlayerController passes itself here when
            /// it builds its own.
            /// </summary>
            public readonly PlayerController controller;
            public bool autoAttack;
            public bool breakSkill;
            public bool inCombat;
            public bool hasLockedPos;
            /// <summary>
            /// Null means no move is written; Write_MoveTo sets a position and EraseAll puts it
            /// back to null.
            /// </summary>
            public Vector3? moveTo;
            public Entity displaySelected;
            public Entity objectSelected;
            public bool selectObjectHandle;

            public Blackboard(PlayerController controller)
            {
                this.controller = controller;
            }

            public void Erase_AutoAttack()
            {
                autoAttack = false;
            }

            public void Write_BreakSkillFlag(bool value)
            {
                breakSkill = value;
            }

            public void EraseCombat()
            {
                inCombat = false;
            }

            public void TerminateLockedPos()
            {
                hasLockedPos = false;
            }

            public void Write_MoveTo(Vector3 pos)
            {
                moveTo = pos;
            }

            public void Write_DisplaySelected(Entity entity)
            {
                displaySelected = entity;
            }

            public void Erase_SelectObjectHandleFlag()
            {
                selectObjectHandle = false;
            }

            public void Erase_ObjectSelected()
            {
                objectSelected = null;
            }

            /// <summary>The moves written for the player to make, in order.</summary>
            public readonly List<NewMission.SubGole> QueSubGole = new List<NewMission.SubGole>();
            public bool IsAutoMiss;
            public bool attackPlayerFirst;

            /// <summary>Forgets every command.</summary>
            public void EraseAll()
            {
                // Only these six fields are reset; breakSkill, selectObjectHandle, QueSubGole,
                // IsAutoMiss and attackPlayerFirst keep their values.
                autoAttack = false;
                inCombat = false;
                hasLockedPos = false;
                moveTo = null;
                displaySelected = null;
                objectSelected = null;
            }

            public void Clean_AllAutoMissFlag()
            {
                // Only the flag is cleared; steps left in QueSubGole stay queued until
                // WriteMoveGolesToBlackboard clears and refills the queue.
                IsAutoMiss = false;
            }

            /// <summary>Whether the player attacks players before monsters.</summary>
            public void Write_AttackPlayerPriority(bool value)
            {
                attackPlayerFirst = value;
            }
        }
    }
}
