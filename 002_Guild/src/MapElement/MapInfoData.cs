using System.Collections.Generic;
using PelnoTra;

namespace MapElement
{
    /// <summary>
    /// A map's layout for its minimap: where its npcs stand (the npc table here, in place of the
    /// minimap files).
    /// </summary>
    public static class MapInfoData
    {
        public class MapBody
        {
            public readonly List<NpcStubData> mapNpcStubs = new List<NpcStubData>();
        }

        /// <summary>The layout of the map of that scene name; null for an unknown one.</summary>
        public static MapBody LoadSceneMsg(string dir, string sceneName)
        {
            MapBody body = null;
            foreach (int id in Npc.GetKeys())
            {
                Npc npc = Npc.Get(id);
                Database.Mapsetting map = Database.Mapsetting.Get(npc.mapid);
                if (map == null || map.GetLevelName() != sceneName)
                {
                    continue;
                }

                if (body == null)
                {
                    body = new MapBody();
                }

                body.mapNpcStubs.Add(new NpcStubData { m_id = id, m_pos = npc.position });
            }
            return body;
        }
    }
}
