using System;
using System.Collections.Generic;
using Database;
using Network.Messages;
using PelnoTra;

namespace Game
{
    /// <summary>
    /// The game's signals: each group has slot_ events to subscribe to and emit_ methods that
    /// call every subscriber.
    /// </summary>
    public static class Sig
    {
        public static class scene
        {
            /// <summary>The player entered another map.</summary>
            public static event Action<Mapsetting> slot_ChangeMap;

            public static void emit_ChangeMap(Mapsetting map)
            {
                if (slot_ChangeMap != null)
                {
                    slot_ChangeMap(map);
                }
            }

            /// <summary>The player entered the scene of a map (by id).</summary>
            public static event Action<int> slot_EnterScene;
            /// <summary>The game went back to the login.</summary>
            public static event Action slot_QuitToLogin;

            public static void emit_EnterScene(int mapId)
            {
                if (slot_EnterScene != null)
                {
                    slot_EnterScene(mapId);
                }
            }
        }

        public static class property
        {
            public delegate void AttributeChange_int(Character character, RolebaseAttribute type, int value, bool relativeValue);

            /// <summary>A number property of a character changed.</summary>
            public static event AttributeChange_int slot_AttributeChange_int;

            public static void emit_AttributeChange_int(Character character, RolebaseAttribute type, int value, bool relativeValue)
            {
                if (slot_AttributeChange_int != null)
                {
                    slot_AttributeChange_int(character, type, value, relativeValue);
                }
            }
        }

        public static class guild
        {
            /// <summary>The guild's details arrived.</summary>
            public static event Action<GS2U_OpenGuildForm> slot_OnGuildDetailInfo;

            public static void emit_OnGuildDetailInfo(GS2U_OpenGuildForm info)
            {
                if (slot_OnGuildDetailInfo != null)
                {
                    slot_OnGuildDetailInfo(info);
                }
            }
        }

        public static class Map
        {
            /// <summary>The guild grab maps' state arrived.</summary>
            public static event Action<List<ExpeditionMapInfo>> slot_GuildGrabMap;

            public static void emit_GuildGrabMap(List<ExpeditionMapInfo> maps)
            {
                if (slot_GuildGrabMap != null)
                {
                    slot_GuildGrabMap(maps);
                }
            }
        }

        public static class MountAndPet
        {
            /// <summary>The pets' spirit (level and points) arrived.</summary>
            public static event Action slot_PetSpirite;

            public static void emit_PetSpirite()
            {
                if (slot_PetSpirite != null)
                {
                    slot_PetSpirite();
                }
            }

            /// <summary>The pet territory battle's cities arrived, or one city changed.</summary>
            public static event Action<List<global::MountAndPet.CityInfo>> slot_NoticeCityList;
            public static event Action<global::MountAndPet.CityInfo> slot_NoticeCityOne;
            /// <summary>The role's stamina for the territory battle (its tries) arrived.</summary>
            public static event Action<int> slot_NoticeSackNum;
            /// <summary>The territory battle's reports arrived.</summary>
            public static event Action<List<PvpBattleReportInfo>> slot_NoticeBattleReport;

            public static void emit_NoticeCityList(List<global::MountAndPet.CityInfo> cities)
            {
                if (slot_NoticeCityList != null)
                {
                    slot_NoticeCityList(cities);
                }
            }

            public static void emit_NoticeCityOne(global::MountAndPet.CityInfo city)
            {
                if (slot_NoticeCityOne != null)
                {
                    slot_NoticeCityOne(city);
                }
            }

            public static void emit_NoticeSackNum(int num)
            {
                if (slot_NoticeSackNum != null)
                {
                    slot_NoticeSackNum(num);
                }
            }

            public static void emit_NoticeBattleReport(List<PvpBattleReportInfo> reports)
            {
                if (slot_NoticeBattleReport != null)
                {
                    slot_NoticeBattleReport(reports);
                }
            }
        }

        public static class PetRoundBattle
        {
            /// <summary>The player left a pet round battle's scene (the battle is not part of this client, so nothing tells of it).</summary>
            public static event Action slot_PetBattleSceneQuit;
        }

        public static class Rank
        {
            /// <summary>A ranking (by its type) arrived.</summary>
            public static event Action<byte> slot_OnRecvRankInfo;

            public static void emit_OnRecvRankInfo(byte type)
            {
                if (slot_OnRecvRankInfo != null)
                {
                    slot_OnRecvRankInfo(type);
                }
            }
        }

        public static class fashion
        {
            /// <summary>One of the role's fashions arrived or changed.</summary>
            public static event Action<Fashion.FashionData> slot_UpdateFashion;
            /// <summary>A character's worn fashion (a RolebaseAttribute of the three) changed.</summary>
            public static event Action<Character, RolebaseAttribute, int> slot_ChangeFashion;

            public static void emit_UpdateFashion(Fashion.FashionData data)
            {
                if (slot_UpdateFashion != null)
                {
                    slot_UpdateFashion(data);
                }
            }

            public static void emit_ChangeFashion(Character character, RolebaseAttribute type, int value)
            {
                if (slot_ChangeFashion != null)
                {
                    slot_ChangeFashion(character, type, value);
                }
            }
        }

        public static class goods
        {
            /// <summary>All the goods of a container (ContainerType) changed.</summary>
            public static event Action<byte> slot_GoodsUpdateAll;
            /// <summary>The goods at an index of a container changed (no message of this client tells of it).</summary>
            public static event Action<byte, byte> slot_GoodsUpdateOne;
            /// <summary>A container opened that many more slots (no message of this client tells of it).</summary>
            public static event Action<byte, byte> slot_AddBagSlot;

            public static void emit_GoodsUpdateAll(byte bagType)
            {
                if (slot_GoodsUpdateAll != null)
                {
                    slot_GoodsUpdateAll(bagType);
                }
            }
        }

        public static class Net
        {
            /// <summary>A heartbeat went to the server.</summary>
            public static event Action slot_HeartBeatSent;
            /// <summary>The server answered a heartbeat.</summary>
            public static event Action slot_HeartBeatReceived;

            public static void emit_HeartBeatSent()
            {
                if (slot_HeartBeatSent != null)
                {
                    slot_HeartBeatSent();
                }
            }

            public static void emit_HeartBeatReceived()
            {
                if (slot_HeartBeatReceived != null)
                {
                    slot_HeartBeatReceived();
                }
            }
        }

        public static class NetCondition
        {
            /// <summary>The connection to the server changed its status.</summary>
            public static event Action<Network.SocketClient.Status> slot_NetConditionChanged;

            public static void emit_NetConditionChanged(Network.SocketClient.Status status)
            {
                if (slot_NetConditionChanged != null)
                {
                    slot_NetConditionChanged(status);
                }
            }
        }

        public static class player
        {
            /// <summary>A player lives again.</summary>
            public static event Action<Player> slot_PlayerRevived;

            public static void emit_PlayerRevived(Player player)
            {
                if (slot_PlayerRevived != null)
                {
                    slot_PlayerRevived(player);
                }
            }

            /// <summary>A menu function has (or no longer has) something new to show (MainPrompt).</summary>
            public static event Action<TMenuType, bool> slot_PlayerPrompt;

            public static void emit_PlayerPrompt(TMenuType type, bool isPrompt)
            {
                if (slot_PlayerPrompt != null)
                {
                    slot_PlayerPrompt(type, isPrompt);
                }
            }
        }

        public static class mission
        {
            /// <summary>A mission was completed, or accepted (by id); the missions came in line with the server.</summary>
            public static event Action<int> slot_AddNewCompleteTask;
            public static event Action<int> slot_AddNewAcceptTask;
            public static event Action slot_SyncTaskWithServer;
            /// <summary>The mark on a guided function's corner goes (by its guide id).</summary>
            public static event Action<int> slot_ClearCornerMark;

            public static void emit_ClearCornerMark(int guideId)
            {
                if (slot_ClearCornerMark != null)
                {
                    slot_ClearCornerMark(guideId);
                }
            }
        }

        public static class Team
        {
            /// <summary>The team changed (null: no team), with the member who changed.</summary>
            public static event Action<TeamManager.TeamInfo, ulong> slot_TeamMemberChanged;
            /// <summary>The team gets ready to enter a copy in that many seconds.</summary>
            public static event Action<int> slot_PrepareEnterCopy;
            /// <summary>A quick team the player applied for is forming.</summary>
            public static event Action slot_SampleTeamApplySuccess;

            public static void emit_TeamMemberChanged(TeamManager.TeamInfo team, ulong whoChanged)
            {
                if (slot_TeamMemberChanged != null)
                {
                    slot_TeamMemberChanged(team, whoChanged);
                }
            }

            public static void emit_PrepareEnterCopy(int seconds)
            {
                if (slot_PrepareEnterCopy != null)
                {
                    slot_PrepareEnterCopy(seconds);
                }
            }
        }

        public static class QA
        {
            /// <summary>The quiz's questions arrived, an answer's result, the answers so far, and the last result.</summary>
            public static event Action slot_OnRecvQuestion;
            public static event Action<GS2U_PlayerAnswerResult> slot_OnRecvAnswerResult;
            public static event Action<GS2U_PlayerAnswerInfo> slot_OnRecvAnswerInfo;
            public static event Action slot_OnRecvLastResult;

            public static void emit_OnRecvQuestion()
            {
                if (slot_OnRecvQuestion != null)
                {
                    slot_OnRecvQuestion();
                }
            }

            public static void emit_OnRecvAnswerResult(GS2U_PlayerAnswerResult msg)
            {
                if (slot_OnRecvAnswerResult != null)
                {
                    slot_OnRecvAnswerResult(msg);
                }
            }

            public static void emit_OnRecvAnswerInfo(GS2U_PlayerAnswerInfo msg)
            {
                if (slot_OnRecvAnswerInfo != null)
                {
                    slot_OnRecvAnswerInfo(msg);
                }
            }

            public static void emit_OnRecvLastResult()
            {
                if (slot_OnRecvLastResult != null)
                {
                    slot_OnRecvLastResult();
                }
            }
        }

        public static class npc
        {
            /// <summary>The player talks to an NPC of the world (its code and its npc table id); the world tells it.</summary>
            public static event Action<ulong, int> slot_NPCTalk;

            public static void emit_NPCTalk(ulong code, int npcId)
            {
                if (slot_NPCTalk != null)
                {
                    slot_NPCTalk(code, npcId);
                }
            }
        }

        public static class OperatorActivity
        {
            /// <summary>An operator's activity (by exchange type) opened or ended.</summary>
            public static event Action<int, bool> slot_OnActStateChanged;

            public static void emit_OnActStateChanged(int id, bool isOpen)
            {
                if (slot_OnActStateChanged != null)
                {
                    slot_OnActStateChanged(id, isOpen);
                }
            }
        }
    }
}
