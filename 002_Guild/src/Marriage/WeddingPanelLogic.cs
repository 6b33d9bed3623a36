/*
 * Sets up a map's scene extras when it is entered and removes them when it is left. On a wedding
 * map, Initialize opens the wedding panel, closes or hides most other UI and puts the main panel
 * into wedding mode. It also spawns firework effects chosen by wedding type. On a map that
 * MapIsMap20 accepts, it spawns effects at configured positions, but only inside a configured time
 * window. Every spawned effect goes into one shared list, and UnInitialize returns them all to the
 * VFX pool on any map, so Initialize and UnInitialize are meant to be called in pairs for the same
 * active scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniScene;
using Database;
using Common;
using Network;
using Network.Messages;
using Goods;
using HUD;
using HUD.Bubble;
using NewMission;

namespace Marriage
{
    class WeddingPanelLogic
    {
        /// <summary>
        /// Holds the pooled effect instances spawned by either branch of Initialize; they stay here
        /// until UnInitialize despawns them and empties the list.
        /// </summary>
        private List<Transform> listTranFireworks = new List<Transform>();

        public WeddingPanelLogic()
        {
        }

        public void Initialize()
        {
            Mapsetting mapsetting = Mapsetting.Get(WorldState.activeScene.mapId);
            if (MapUtil.MapIsWedding(mapsetting))
            {
                WeddingPanel.Open();

                // Panels named here survive CloseAllSceneButTypeOf, while the hide call below
                // keeps a narrower set visible, so the tracking panels stay open but hidden.
                List<string> exclude = new List<string>();
                exclude.Add(typeof(WeddingPanel).Name);
                exclude.Add(typeof(MainPanel).Name);
                exclude.Add(typeof(TextFollowPanel).Name);
                exclude.Add(typeof(TraceMissionPanel).Name);
                exclude.Add(typeof(CycleTracePanel).Name);
                exclude.Add(typeof(EpicTracePanel).Name);
                Singleton<UIManager>.Instance.CloseAllSceneButTypeOf(exclude);
                Singleton<UIManager>.Instance.HideAllExclude(new string[] { typeof(WeddingPanel).Name, typeof(MainPanel).Name, typeof(TextFollowPanel).Name });
                Singleton<SinglePanelMgr>.Instance.mainPanel.SetWeddingUI(true);

                InitFireworks();
                Singleton<VFXManager>.Instance.PlayAt("wedding/ef_marry09", Vector3.up, LayerUtils.UITop);
            }
            else if (MapUtil.MapIsMap20(mapsetting))
            {
                double startTime = GetConfigTime("qixi_show_start_time");
                // A start of 0 comes from a missing setting and disables the show, as does a start
                // not yet reached; both bounds are seconds since the Unix epoch.
                if (startTime == 0 || startTime > GameTime.GetCurTime)
                    return;
                double endTime = GetConfigTime("qixi_show_end_time");
                if (endTime < GameTime.GetCurTime)
                    return;

                string path = "VFX/carrier/s_100";
                List<Vector3> pos = new List<Vector3>();
                // Each entry of this setting is a three-value table read as x, y, z; a prefab that
                // fails to load is skipped, so fewer effects than positions may appear.
                GlobalSetup gs = GlobalSetup.Get("qixi_showVFX_position");
                for (int index = 0; index < gs.setpara.GetArrayCount(); ++index)
                {
                    DataTable vector = gs.setpara.GetValue(index).ToTable();
                    pos.Add(new Vector3(vector.Get<float>(0), vector.Get<float>(1), vector.Get<float>(2)));
                }
                for (int i = 0; i < pos.Count; i++)
                {
                    Transform tran = AssetsLoader.LoadPrefabFromPool(path, Singleton<VFXManager>.Instance.pool);
                    if (tran == null)
                        continue;
                    tran.localScale = Vector3.one;
                    tran.localPosition = pos[i];
                    listTranFireworks.Add(tran);
                }
            }
        }

        /// <summary>
        /// Reads a date table (year, month, day) and a time table (hour, minute, second) and
        /// returns seconds since the Unix epoch, derived from the millisecond total so it can carry
        /// a fraction; returns 0 when the key is absent.
        /// </summary>
        private double GetConfigTime(string key)
        {
            GlobalSetup gs = GlobalSetup.Get(key);
            if (gs == null)
                return 0;

            DataTable date = gs.setpara.GetValue(0).ToTable();
            DataTable time = gs.setpara.GetValue(1).ToTable(); ;
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // This DateTime has unspecified kind, and subtraction ignores kind, so the configured
            // wall-clock time is counted as if it were UTC.
            DateTime start = new DateTime(date.Get<int>(0), date.Get<int>(1), date.Get<int>(2), time.Get<int>(0), time.Get<int>(1), time.Get<int>(2));
            return (start - dateTimeStart).TotalMilliseconds / 1000;
        }

        public void UnInitialize()
        {
            Mapsetting mapsetting = Mapsetting.Get(WorldState.activeScene.mapId);
            if (MapUtil.MapIsWedding(mapsetting))
            {
                Singleton<SinglePanelMgr>.Instance.mainPanel.SetWeddingUI(false);

                List<string> exclude = new List<string>();
                exclude.Add(typeof(MainPanel).Name);
                exclude.Add(typeof(TextFollowPanel).Name);
                exclude.Add(typeof(TraceMissionPanel).Name);
                exclude.Add(typeof(CycleTracePanel).Name);
                exclude.Add(typeof(EpicTracePanel).Name);
                Singleton<UIManager>.Instance.CloseAllSceneButTypeOf(exclude);
                // Brings back the panels hidden by HideAllExclude during Initialize.
                Singleton<UIManager>.Instance.ShowAll();
            }

            // Runs on every map, not only the wedding map, so effects spawned by either Initialize
            // branch are released.
            for (int i = 0; i < listTranFireworks.Count; i++)
            {
                Singleton<VFXManager>.Instance.pool.Despawn(listTranFireworks[i]);
            }
            listTranFireworks.Clear();
        }

        public void EnterToLoginInitData()
        {

        }

        public void BackToLoginClearData()
        {

        }

        private void InitFireworks()
        {
            EngagementCell engCell = Singleton<MarriageManager>.Instance.GetNowEngagementCell();
            // Without an engagement cell, wedding type 1 is assumed; rows whose show is 3 play for
            // every type, so type 2 spawns the rows with show 2 or 3.
            int showType = engCell != null ? (int)engCell.m_weddingType : 1;
            //获取婚礼启膀数据
            List<int> weddinfFigureShow = WeddingFireworkshow.GetKeys();
            for (int i = 0; i < weddinfFigureShow.Count; i++)
            {
                WeddingFireworkshow stcntdata = WeddingFireworkshow.Get(weddinfFigureShow[i]);
                if (stcntdata.show == showType || stcntdata.show == 3)
                {
                    Transform tran = AssetsLoader.LoadPrefabFromPool("VFX/wedding/" + stcntdata.name, Singleton<VFXManager>.Instance.pool);
                    if (tran == null)
                        continue;
                    tran.localScale = Vector3.one;
                    tran.localPosition = new Vector3(stcntdata.X, stcntdata.Y, stcntdata.Z);
                    listTranFireworks.Add(tran);
                }
            }
        }
    }
}
