/*
 * Handles the server's combine reply and checks recipe costs against the backpack. Initialize
 * binds OnNetMessage to GS2U_EqupmentCombinAck, and Uninitialize disposes that binding. On a
 * successful reply an effect and a sound play, and the open ResourceMakePanel, if there is one,
 * refreshes the crafted recipe. GetNoEnoughMaterialId is static and is what the pages use to
 * decide whether a recipe can be made.
 */
using UnityEngine;
using Common;
using System.Collections.Generic;
using Network;
using Network.Messages;
using Database;
using Goods;
using ProtoObject;
using UniScene;
using Module.Log;

public class ResourceMakeManager : Singleton<ResourceMakeManager>
{
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(
                        NetMessageReg.Bind<GS2U_EqupmentCombinAck>(OnNetMessage)
            );
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        UninitializeData();
    }


    public void UninitializeData()
    {
        ClearInfo();
    }

    void OnNetMessage(GS2U_EqupmentCombinAck msg)
    {
        if (msg != null)
        {
            // A failed reply changes nothing here.
            if (msg.m_success)
            {
                Singleton<VFXManager>.Instance.PlayAt("ui/g_21", new Vector3(0, 0), LayerUtils.UITop);
                EventSound.play(EventSound.TEvent.EquipImprove);
                ResourceMakePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ResourceMakePanel>();
                if (panel != null)
                {
                    panel.UpdatePrompt((int)msg.m_combinID);
                }
            }
        }
    }

    void ClearInfo()
    {

    }

    #region 铸造
    /// <summary>
    /// 能不能铸造，是否材料不足
    /// </summary>
    public static bool GetNoEnoughMaterialId(Materialcost[] cost, out List<int> noEnoughId)
    {
        // Returns true when every cost is covered, and always assigns noEnoughId a new list that
        // stays empty when all is enough. A null cost array returns true. Currency and item costs
        // are checked entry by entry. Equipment entries are first counted by id, one piece per
        // entry whatever their needNum, and then compared with the backpack pieces; two entries of
        // id 30005 with one piece held add 30005.
        bool enough = true;
        long num = 0;
        noEnoughId = new List<int>();
        List<Materialcost> eqiListNeedCount = new List<Materialcost>();

        if (cost != null)
        {
            for (int i = 0; i < cost.Length; ++i)
            {
                if (cost[i] == null)
                    continue;
                if (cost[i].id < 0)//货币
                {
                    num = BackpackInfoManager.GetItemNum(1, -cost[i].id, true);
                }
                else if (cost[i].id < 30000)//物品
                {
                    num = BackpackInfoManager.GetItemNum(0, cost[i].id, false);
                }
                else
                {
                    Materialcost find = eqiListNeedCount.Find(t => t.id == cost[i].id);
                    if (find == null)
                    {
                        find = new Materialcost();
                        find.id = cost[i].id;
                        find.needNum = 1;
                        eqiListNeedCount.Add(find);
                    }
                    else
                    {
                        find.needNum++;
                    }
                    // continue skips the shared check below, which would otherwise compare the num
                    // left over from an earlier entry.
                    continue;
                }
                if (num < cost[i].needNum)
                {
                    noEnoughId.Add(cost[i].id);
                    enough = false;
                }
            }
        }
        for (int i = 0; i < eqiListNeedCount.Count; i++)
        {
            num = BackpackInfoManager.Instance.GetEquipListById(eqiListNeedCount[i].id).Count;
            if (num < eqiListNeedCount[i].needNum)
            {
                noEnoughId.Add(eqiListNeedCount[i].id);
                enough = false;
            }
        }
        return enough;
    } 
    #endregion
}
