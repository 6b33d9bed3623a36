/*
 * A scene object the player can pick out and use, whose usability is worked out from mission
 * state, the copy progress panel and its database collect type. InitializeCustom stores the id
 * from the init info, runs base setup, then SyncInfo activates the skin, applies direction and
 * sets the usable state. Usability plays or stops an effect, switches the raycast layer and writes
 * an int into skin user data key 0. Selection writes a bool under the same key. After an equip
 * visual change, both are read back and reapplied. The equip slot 0 id packs the model id and
 * animation into one int.
 */
namespace PelnoTra
{
    using System;
    using Common;
    using PelnoTra.VFX;
    using Locale;
    using Local;
    using Network.Messages;
    using UniScene;
    using UnityEngine;
    
    public class MissionObject : UniScene.Object
    {
        public void SyncInfo(RoleLoader.MissObjInfo initInfo)
        {
            this.ActiveSkin(true);
            this.SetDirection(initInfo.GetDirection(), false, false);
            this.SetUseState(this.IsMissObj() || this.IsCopyUseObject() || this.IfCanGetItem());
        }

        /// <summary>
        /// Returns false when m_id has no database row; otherwise the row's type field, cast to
        /// CollectType, picks the rule.
        /// </summary>
        public bool IfCanGetItem()
        {
            Database.Object @object = Database.Object.Get(this.m_id);
            if (@object == null)
            {
                return false;
            }
            CollectType type = (CollectType)@object.type;
            switch (type)
            {
                case CollectType.DropItemType:
                case CollectType.GuildCannonType:
                case CollectType.CrossServe2Type:
                case CollectType.CrossServe3Type:
                case CollectType.GuildResident:
                case CollectType.GuildResidentCollect:
                case CollectType.GuildDrink:
                case CollectType.GuildDinner:
                    return true;
                case CollectType.GuildGrabFlag:
                case CollectType.GuildGrabBuff:
                    // Grab flag and grab buff objects are usable only while activity 13 reports
                    // open.
                    return Database.ActivityEx.IsOpenActivity(13);
                case CollectType.CrossServe1Type:
                    // Camp 2 maps to index 0 and any other camp to index 1; the object is usable
                    // only if its id equals the setpara entry at that index. Example: camp 2,
                    // setpara [501, 502], id 502 gives index 0, 502 != 501, so false. Missing
                    // props, a missing setup or an out-of-range index fall through to true.
                    if (LPersistentData.props != null)
                    {
                        int result;
                        if (LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Camp) == 2)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = 1;
                        }
                        int index = result;
                        Database.GlobalSetup globalSetup = Database.GlobalSetup.Get("battle_war_Object");
                        if (globalSetup != null && globalSetup.setpara != null && index < globalSetup.setpara.GetArrayCount() && @object.id != globalSetup.setpara.Get<int>(index))
                        {
                            return false;
                        }
                    }
                    return true;
                case CollectType.LoveTest:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Runs before use; types other than dinner and drink, and ids with no database row, return
        /// true.
        /// </summary>
        public bool PreHandle()
        {
            Database.Object @object = Database.Object.Get(this.m_id);
            if (@object != null)
            {
                switch ((CollectType)@object.type)
                {
                    case CollectType.GuildDinner:
                    {
                        // Dinner needs a nonzero guild id; without one a system prompt is shown
                        // and false is returned.
                        ulong rootSessionId = 0UL;
                        if (LPersistentData.props != null)
                        {
                            rootSessionId = LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);
                        }
                        if (rootSessionId > 0UL)
                        {
                            return true;
                        }
                        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.MissionSceneForm_nozhanmeng), null, null, 0, MsgPriority.Low, true);
                        return false;
                    }
                    case CollectType.GuildDrink:
                    {
                        int level = 0;
                        ulong rootSessionId2 = 0UL;
                        if (LPersistentData.props != null)
                        {
                            rootSessionId2 = LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);
                            level = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
                        }
                        // Props being null also leaves the guild id at 0, so the level lookup
                        // below always uses the real level.
                        if (rootSessionId2 == 0UL)
                        {
                            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.MissionSceneForm_nozhanmeng), null, null, 0, MsgPriority.Low, true);
                            return false;
                        }
                        Database.GuildWineBottle guildWineBottle = Database.GuildWineBottle.Get(level);
                        guild_winebottle_info wineInfo = Singleton<Guild.GuildManager>.Instance.WineInfo;
                        // Drinking proceeds when the current drink index is not a multiple of the
                        // level's dringk_number, or when IsUIDrink is set. Example: dringk_number
                        // 3, index 4 gives 4 % 3 = 1, so true; index 6 gives 0.
                        if ((wineInfo != null && guildWineBottle != null && (long)wineInfo.m_currentDrinkIndex % guildWineBottle.dringk_number > 0L) || Singleton<Guild.GuildManager>.Instance.IsUIDrink)
                        {
                            // The flag is cleared so it allows a single pass only.
                            Singleton<Guild.GuildManager>.Instance.IsUIDrink = false;
                            return true;
                        }
                        // Otherwise the drink panel opens and false is returned.
                        Guild.GuildTechDrink.Open();
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsMissionObject()
        {
            NewMission.Mission mission;
            // The matched mission from the out parameter is discarded.
            return NewMission.MissionManager.Instance.IsMissionObject(this.m_id, this.m_targetType, out mission);
        }

        public bool IsCopyUseObject()
        {
            // False when no CopyProcessPanel scene is currently found.
            CopyProcessPanel copyProcessPanel = Singleton<UIManager>.Instance.FindUISceneByType<CopyProcessPanel>();
            return copyProcessPanel != null && copyProcessPanel.IsCopyUseObject(this.m_id);
        }

        public void SetUseState(bool canUse)
        {
            if (canUse)
            {
                this.SetCanUse();
            }
            else
            {
                this.SetCanNotUse();
            }
        }

        public void SetCanUse()
        {
            // The previous effect is stopped first so repeated calls do not stack effects; 0 means
            // none is playing.
            if (this.m_effectId != 0U)
            {
                this.vfxPlayer.Stop(this.m_effectId);
            }
            this.m_effectId = this.vfxPlayer.Play("mission/caijiwutexiao", true, null, null, 0, 1f, 1f, null, true, false);
            // The MissionObjection layer makes the object hit by raycasts; the int 1 in key 0 lets
            // OnEquipVisualChangeJustDone restore this state.
            base.transform.gameObject.layer = LayerUtils.MissionObjection;
            this.m_skin.userDataDict.Set(0, 1);
        }

        public void SetCanNotUse()
        {
            this.vfxPlayer.Stop(this.m_effectId);
            // Resetting to 0 marks that no usable effect is playing for SetCanUse.
            this.m_effectId = 0U;
            base.transform.gameObject.layer = LayerUtils.IgnoreRaycast;
            this.m_skin.userDataDict.Set(0, 0);
        }

        public bool IsMissObj()
        {
            return NewMission.MissionManager.Instance.MissUtils.IfShowMissObjEffectOfEntity(this.m_targetType, this);
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public float logicBodyRadius
        {
            get
            {
                if (this.m_skin != null)
                {
                    // Falls back to 1 when the skin or its body is missing; used to scale the
                    // selection ring.
                    return this.m_skin.body ? this.m_skin.body.radius : 1f;
                }
                return 1f;
            }
        }

        protected override void OnDeselect()
        {
            this.m_skin.userDataDict.Set(0, false);
            // The ring id lives in static PlayerController.selectedVfxId, set by OnSelect and
            // OnEquipVisualChangeJustDone.
            this.vfxPlayer.Stop(PlayerController.selectedVfxId);
        }

        protected override void OnSelect()
        {
            this.m_skin.userDataDict.Set(0, true);
            PlayerController.selectedVfxId = this.vfxPlayer.Play("eternal/ef_select", true, null, null, LayerUtils.SceneObject, 1f, DirectionMarkVFX.GetAlliedRingScale(this.m_skin.owner, this.logicBodyRadius), null, true, false);
        }

        public override string GetEquipResourcePath(EntitySkin.EquipInfoData e)
        {
            int anim;
            // Equip ids hold the object id and animation packed together; both pick the resource
            // path.
            int missObjId = UnpackId(e.id, out anim);
            return RoleLoader.MissObjInfo.GetResourcePath(missObjId, anim);
        }

        private static void PostLoadModelInit(Transform model)
        {
            // Load callback for the async model; a null model is skipped, otherwise it is reset
            // and set up on the UnselectableObj layer.
            if (model != null)
            {
                UnityUtils.Reset(model);
                GameAssetsLoader.InitCommonWithLayer(model, LayerUtils.UnselectableObj, (ModelComponent)49);
            }
        }

        protected override EntitySkin LoadSkin(UniScene.EntityInitInfo baseInfo)
        {
            // Returns null when the init info is not MissObjInfo or the load gives no holder;
            // otherwise slot 0 starts with animation 0.
            EntitySkin skin = null;
            RoleLoader.MissObjInfo missObjInfo = baseInfo as RoleLoader.MissObjInfo;
            if (missObjInfo != null)
            {
                ResHolder res = Scene.LoadModelAsyncEx(missObjInfo, null, new GameAssetsLoader.PostLoadModelInit(MissionObject.PostLoadModelInit), ModelLODLevel.Default, AssetLoadOption.AsyncLoadPrefabOnly);
                if (res)
                {
                    skin = new EntitySkin(this);
                    skin.Initialize(PackIdAnim((int)baseInfo.m_id, 0), res);
                    EquipTool.MakeSuit(skin.root, EquipTool.Usage.Default);
                }
            }
            return skin;
        }

        protected override bool InitializeCustom(UniScene.EntityInitInfo baseInfo)
        {
            this.m_vfxLODLevel = VFXLODLevel.Default;
            RoleLoader.MissObjInfo missObjInfo = baseInfo as RoleLoader.MissObjInfo;
            // m_id must be set before SyncInfo, whose checks all look up this id.
            this.m_id = (int)missObjInfo.m_id;
            base.InitializeCustom(baseInfo);
            this.SyncInfo(missObjInfo);
            return true;
        }

        private static int PackIdAnim(int id, int anim)
        {
            // Id goes in the upper 16 bits and anim in the lower 16, so anim must stay within
            // 0..65535. Example: id 1203, anim 2 gives 1203 * 65536 + 2 = 78839810.
            return id << 16 | anim;
        }

        private static int UnpackId(int mask, out int anim)
        {
            // Reverses PackIdAnim: 78839810 gives anim 2 and id 1203. The shift keeps the sign, so
            // ids above 32767 come back negative.
            anim = mask & 0xFFFF;
            return mask >> 16;
        }

        /// <summary>
        /// Keeps slot 0's model id and swaps in animId. Returns false without a skin, otherwise the
        /// result of SetEquipData.
        /// </summary>
        public bool SetAnimStatus(int animId)
        {
            if (this.m_skin != null)
            {
                EntitySkin.EquipInfo info = this.m_skin.Get(0);
                int anim;
                int result = UnpackId(info.id, out anim);
                return this.m_skin.SetEquipData(0, PackIdAnim(result, animId));
            }
            return false;
        }

        public override void OnEquipVisualChangeJustDone()
        {
            // After a visual swap the selection ring is replayed if the bool stored by OnSelect is
            // set.
            if (this.m_skin.userDataDict.Get<bool>(0))
            {
                PlayerController.selectedVfxId = this.vfxPlayer.Play("eternal/ef_select", true, null, null, LayerUtils.SceneObject, 1f, DirectionMarkVFX.GetAlliedRingScale(this.m_skin.owner, this.logicBodyRadius), null, true, false);
            }
            // The int from SetCanUse/SetCanNotUse is reapplied so the effect and layer survive the
            // model change.
            int x = this.m_skin.userDataDict.Get<int>(0);
            if (x == 0)
            {
                this.SetCanNotUse();
            }
            else
            {
                this.SetCanUse();
            }
        }

        public override void OnEquipVisualChanged(UniScene.EntitySkin.EquipInfoData e)
        {
            int result = 0;
            UnpackId(e.id, out result);
            // Only for animation 0 or 1 is a MissObjModelChangeBackConter added if missing and
            // given this id and object.
            if (result <= 1)
            {
                NewMission.MissObjModelChangeBackConter conter = UnityUtils.RequireComponent<NewMission.MissObjModelChangeBackConter>(this.gameObject);
                if (conter != null)
                {
                    conter.m_id = this.id;
                    conter.m_target = this;
                }
            }
        }

        protected override bool SetupFSM()
        {
            // No state machine is built; success is reported anyway.
            return true;
        }

        public override bool HandleGameMessage(UniScene.Message msg)
        {
            switch (msg.msgId)
            {
                // These two messages are taken as handled here and never reach the base class.
                case UniScene.MessageId.EnterScene:
                case UniScene.MessageId.RefleshObject:
                    return true;
            }
            return base.HandleGameMessage(msg);
        }

        private const string MissObjEffectPath = "mission/caijiwutexiao";

        /// <summary>
        /// Database object id from the init info, used for database, mission and copy panel
        /// lookups.
        /// </summary>
        protected int m_id;

        /// <summary>
        /// Subclass constructors set it (Collection 13, UseableObject 15); passed to the mission
        /// manager checks.
        /// </summary>
        protected int m_targetType;

        /// <summary>
        /// Handle of the usable-state effect; 0 means none.
        /// </summary>
        protected uint m_effectId;

        private class State : UniScene.ObjectState
        {
            public State(MissionObject.StateId id) : base((uint)id)
            {
            }
        }

        private enum StateId
        {
            Normal = 1,
            Growing,
            Vanishing,
            Delete
        }
    }
}
