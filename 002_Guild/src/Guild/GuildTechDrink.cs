/*
 * Runs the guild wine bottle panel, which shows one slot per drink reward for the player's level
 * and buttons to reset the bottles or drink. On wake it requests bottle info from the server,
 * reads the level's database row into m_exp and the drink count, and turns on that many of the six
 * slots. Open then copies the manager's latest WineInfo into m_data, refreshes labels and buttons
 * with DisplayAll, and calls ActionBegin. ActionBegin either places the selector on the server's
 * current bottle or starts a spin. CountDown runs that spin every 0.1 s, steps the highlight with
 * a growing delay, and plays an effect where it stops.
 */
using System;
using System.Collections.Generic;
using Game;
using PelnoTra;
using UnityEngine;
using UniScene.VFX;
using Network;
using Network.Messages;

namespace Guild
{
    public class GuildTechDrink : UIScene
    {
        private UILabel m_remainPing = null;
        private UILabel m_remainChang = null;
        private UILabel m_stuffLabel = null;
        private UISprite m_stuffIcon = null;
        /// <summary>
        /// Highlight frame; it is parked at 9999 on every axis to hide it off screen until a slot
        /// is chosen.
        /// </summary>
        private Transform m_selected = null;
        private Transform m_up = null;
        private Transform m_drink = null;
        private int m_drinkNumber = 0;
        private int m_duringTime = 0;

        public Network.Messages.guild_winebottle_info m_data = null;
        private bool m_isAction = false;
        /// <summary>
        /// Number of 0.1 s ticks since the spin began; it also sets the 30-tick minimum spin time.
        /// </summary>
        private int m_count = 0;
        /// <summary>
        /// Tick count at which the highlight moves next.
        /// </summary>
        private int m_curCount = 0;
        /// <summary>
        /// Growing gap in ticks between moves, capped at 4.
        /// </summary>
        private float m_onceAdd = 0f;
        private int m_curIndex = 0;
        /// <summary>
        /// Last bottle index seen by ActionBegin; -1 means none has been seen yet, so the first
        /// call only places the selector.
        /// </summary>
        private int m_postIndex = -1;
        /// <summary>
        /// Only the active slots, in slot order; CountDown indexes into this list.
        /// </summary>
        private List<Transform> m_ary = new List<Transform>();
        private List<int> m_exp = new List<int>();
        private BindVFXContainer m_vfxCont;

        public static GuildTechDrink Open()
        {
            GuildTechDrink panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<GuildTechDrink>();
            if (panel == null)
            {
                panel = Singleton<Common.UIManager>.Instance.OpenScene<GuildTechDrink>("UI/Panel/GuildTech/GuildTechDrink", true, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }

            // m_data is set before DisplayAll and ActionBegin, since both read it to fill labels
            // and decide whether to spin.
            panel.m_data = Singleton<GuildManager>.Instance.WineInfo;

            panel.DisplayAll();
            panel.ActionBegin();
            return panel;
        }

        void Awake()
        {
            Network.Messages.guild_winebottle_info msg = new Network.Messages.guild_winebottle_info();
            Networker.Instance.SendMessage(msg);

            // InitData must come first: m_exp.Count decides how many of the slots named "0" to "5"
            // are turned on. If the level has no row, m_exp is empty and every slot stays hidden.
            this.InitData();
            m_remainPing = this.transform.Find("ping").GetComponent<UILabel>();
            m_remainChang = this.transform.Find("chang").GetComponent<UILabel>();
            m_stuffLabel = this.transform.Find("Stuff/0/Value").GetComponent<UILabel>();
            m_stuffIcon = this.transform.Find("Stuff/0/Icon").GetComponent<UISprite>();
            m_stuffIcon.spriteName = string.Empty;
            m_stuffLabel.text = string.Empty;
            Transform root = this.transform.Find("Content/Panel");
            m_selected = root.Find("Selected");
            m_selected.localPosition = new Vector3(9999f, 9999f, 9999f);
            for (int i = 0; i < 6; i++)
            {
                Transform trans = root.Find(i.ToString());
                if (i < m_exp.Count)
                {
                    trans.gameObject.SetActive(true);
                    m_ary.Add(trans);
                }
                else
                {
                    trans.gameObject.SetActive(false);
                }
            }

            UIEventListener.Get(this.transform.Find("ButtonClose").gameObject).onClick = ((GameObject _go) =>
            {
                Singleton<Common.UIManager>.Instance.CloseScene(this);

            });
            m_up = this.transform.Find("ButtonUpdate");
            UIEventListener.Get(m_up.gameObject).onClick = (GameObject _go) =>
            {
                if (m_data != null)
                {
                    ButtonInformation confirm = new ButtonInformation();
                    confirm.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
                    confirm.buttonFunc = GuildConfirm;
                    ButtonInformation cancel = new ButtonInformation();
                    cancel.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
                    cancel.buttonFunc = null;
                    // The confirm dialog shows the reset cost; only Confirm sends the reset
                    // request.
                    string msg = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.IDS_Guildwine_520795), m_data.m_resetMoney);
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, msg, confirm, cancel);
                }
            };

            m_drink = this.transform.Find("ButtonDrink");
            UIEventListener.Get(m_drink.gameObject).onClick = (GameObject _go) =>
            {
                if (m_data != null)
                {
                    StartDrink();
                }
                // The scene closes after a click whether or not m_data was present.
                Singleton<Common.UIManager>.Instance.CloseScene(this);
            };

            // Drives the spin animation at 10 calls per second; CountDown returns at once unless a
            // spin is running.
            this.InvokeRepeating("CountDown", 0f, 0.1f);
        }

        protected override void OnPreDestroy()
        {
            // Stops the repeating CountDown call and any playing effect before the panel goes
            // away.
            this.CancelInvoke("CountDown");
            if (m_vfxCont != null)
            {
                m_vfxCont.StopAll();
                m_vfxCont = null;
            }
        }

        private void InitData()
        {
            m_exp.Clear();
            m_drinkNumber = 0;
            m_duringTime = 0;
            int roleLevel = 0;
            // Role level stays 0 when no persistent props are loaded, so the row for level 0 is
            // looked up.
            if (PelnoTra.LPersistentData.props != null)
            {
                roleLevel = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
            }

            Database.GuildWineBottle db = Database.GuildWineBottle.Get(roleLevel);
            if (db == null)
            {
                return;
            }

            if (db.once_drink_exp != null)
            {
                m_exp.AddRange(db.once_drink_exp);
            }
            m_drinkNumber = db.dringk_number;
            m_duringTime = db.once_time;
        }

        public void DisplayAll()
        {
            m_selected.localPosition = new Vector3(9999f, 9999f, 9999f);

            // The label number is the per-drink exp times the drink count; for example, m_exp[2] =
            // 50 and m_drinkNumber = 3 show "150" in slot 2.
            for (int i = 0; i < m_exp.Count; i++)
            {
                Transform trans = m_ary[i];
                UILabel lb = trans.Find("Exp/Label").GetComponent<UILabel>();
                Transform bind = trans.Find("Bind");
                lb.text = "0";
                bind.gameObject.SetActive(false);
                if (m_data != null)
                {
                    int index = 0;
                    // The slot index comes from the slot's object name, so slots must keep integer
                    // names.
                    int.TryParse(trans.gameObject.name, out index);
                    lb.text = (m_exp[index] * m_drinkNumber).ToString();
                    // Slots at or past the opened bottle count get the Bind overlay; with 3
                    // bottles open, slots 3 to 5 show it.
                    bind.gameObject.SetActive(m_data == null || index >= m_data.m_openWinebottleNumber);
                }
            }
            if (m_data != null)
            {
                UIResourPath.SetMoneyIcon(WealthType.BindDiamond, m_stuffIcon);
                m_stuffLabel.text = m_data.m_resetMoney.ToString();
                m_remainPing.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.IDS_Guildwine_507290), m_data.m_remainWineBottleNumber);
                m_remainChang.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.IDS_Winebenifit_110547), m_data.m_remainBenifitNumber);
            }

            // The drink count falls back to 1 when there is no row, so the modulo checks below
            // still work.
            uint number = 1;
            int roleLevel = 0;
            if (PelnoTra.LPersistentData.props != null)
            {
                roleLevel = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
            }

            Database.GuildWineBottle db = Database.GuildWineBottle.Get(roleLevel);
            if (db != null)
            {
                number = (uint)db.dringk_number;
            }

            bool visible = false;
            if (m_data != null)
            {
                // When the current drink index is a multiple of the drink count, a round is
                // complete. For example, with a count of 3, index 6 shows "Label" and index 7
                // shows "Label1".
                visible = (m_data.m_currentDrinkIndex % number) == 0;
            }
            m_drink.Find("Label").gameObject.SetActive(visible);
            m_drink.Find("Label1").gameObject.SetActive(!visible);

            if (m_data != null)
            {
                // Reset is only clickable when a round is complete and bottles remain. Turning off
                // the collider is what blocks clicks; the gray tint only marks the state.
                visible = (m_data.m_currentDrinkIndex % number) == 0 && m_data.m_remainWineBottleNumber != 0;
            }
            m_up.GetComponent<UISprite>().color = visible ? Color.white : Color.gray;
            m_up.GetComponent<BoxCollider>().enabled = visible;

            visible = false;
            if (m_data != null)
            {
                // Drinking only needs bottles left.
                visible = m_data.m_remainWineBottleNumber != 0;
            }
            m_drink.GetComponent<UISprite>().color = visible ? Color.white : Color.gray;
            m_drink.GetComponent<BoxCollider>().enabled = visible;
        }

        void GuildConfirm()
        {
            Network.Messages.U2GS_guild_resetWinebottle msg = new Network.Messages.U2GS_guild_resetWinebottle();
            Networker.Instance.SendMessage(msg);
        }

        void StartDrink()
        {
            Singleton<GuildManager>.Instance.IsUIDrink = true;
            GuildTechDrink.TriggleCollect();
        }

        /// <summary>
        /// Reads the entity shown as selected on the local player's controller blackboard and
        /// writes it back as the displayed selection. It then clears the select-handle flag and the
        /// object-selected entry, and sets that entity's code as the player's current target. It
        /// does nothing when there is no player, controller, blackboard or displayed selection.
        /// </summary>
        public static void TriggleCollect()
        {
            Entity selected = null;

            LocalPlayer player = WorldState.activeScene.GetLocalPlayer();
            PlayerController controller = null;
            if (player != null && player.actionCmdController != null)
            {
                controller = player.actionCmdController as PlayerController;
            }
            if (controller != null
                && controller.blackboard != null)
            {
                selected = controller.blackboard.displaySelected;
                if (selected != null)
                {
                    controller.blackboard.Write_DisplaySelected(selected);
                    controller.blackboard.Erase_SelectObjectHandleFlag();
                    controller.blackboard.Erase_ObjectSelected();
                    player.SetCurSelectedTargetId(selected.code);
                }
            }
        }

        void CountDown()
        {
            if (!m_isAction)
            {
                return;
            }

            // Each time the tick count reaches the threshold, the gap grows by 0.2 and is
            // truncated to whole ticks, so moves start one tick apart and slow toward one every 4
            // ticks (0.4 s).
            if (++m_count >= m_curCount)
            {
                m_onceAdd += 0.2f;
                m_onceAdd = Math.Min(m_onceAdd, 4);
                m_curCount += (int)m_onceAdd;
                // The highlight cycles only over opened bottles that have slots; using 1 when the
                // count is 0 avoids a modulo by zero.
                int visibleNumber = Math.Min((int)m_data.m_openWinebottleNumber, m_ary.Count);
                ++m_curIndex;
                m_curIndex = m_curIndex % (visibleNumber == 0 ? 1 : visibleNumber);
                m_selected.localPosition = m_ary[m_curIndex].localPosition;

                // The spin stops only after at least 30 ticks (3 s), and only when the highlight
                // lands on the server's chosen bottle.
                if (m_count >= 30 && m_curIndex == m_data.m_currentBottleIndex)
                {
                    m_count = 0;
                    m_isAction = false;
                    if (m_vfxCont == null)
                    {
                        m_vfxCont = new BindVFXContainer(); 
                    }
                    if (m_vfxCont != null)
                    {
                        m_vfxCont.StopAll();
                    }
                    // The effect is bound to the bottle where the spin stopped, after any effect
                    // already playing is stopped.
                    m_vfxCont.Bind(m_ary[m_curIndex]);
                    m_vfxCont.Play(MountAndPet.MAndPEquipPanel.EffectPath,
                        true, null, null, UniScene.LayerUtils.UITop, 1f, 1f);
                }
            }
        }

        public void ActionBegin()
        {
            // A spin starts only when an earlier index was recorded and the server's current
            // bottle has changed since then.
            if (m_data != null && 
                m_postIndex >= 0 &&
                m_postIndex != m_data.m_currentBottleIndex)
            {
                m_postIndex = (int)m_data.m_currentBottleIndex;

                m_isAction = true;
                m_count = 0;
                m_onceAdd = 1f;
                // Resets the pacing so the first move happens on the next tick.
                m_curCount = (int)m_onceAdd;
            }
            else if (m_data != null)
            {
                // With no change, or on the first call, the selector jumps straight to the current
                // bottle, if that bottle has a slot. Both indices are synced so a later spin
                // starts from there.
                if (m_data.m_currentBottleIndex < m_ary.Count)
                {
                    m_selected.localPosition = m_ary[(int)m_data.m_currentBottleIndex].localPosition;
                }
                m_postIndex = (int)m_data.m_currentBottleIndex;
                m_curIndex = m_postIndex;
            }
        }
    }
}
