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
            public readonly PlayerController controller;
            public bool autoAttack;
            public bool breakSkill;
            public bool inCombat;
            public bool hasLockedPos;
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
        }
    }
}
