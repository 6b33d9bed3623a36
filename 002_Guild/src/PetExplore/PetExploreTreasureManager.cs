/*
 * Routes two server messages to the open pet exploration panel. A full task list goes to
 * UpdatePanel, and a single changed task goes to updateChangeOneItem. Both are dropped while
 * PetExploreTreasure.m_PetExplorePanel is null, and Uninitialize disposes the registration.
 */
using Network;
using Network.Messages;

namespace PetExplore
{
    public class PetExploreTreasureManager : Singleton<PetExploreTreasureManager>
    {
        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            // The two handlers are overloads of OnNetMessage, and Bind picks each one by its
            // message type.
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_PetTaskInfo>(OnNetMessage),
				NetMessageReg.Bind<GS2U_UpdatePetTask>(OnNetMessage)
                );
        }

        void OnNetMessage(GS2U_PetTaskInfo msg)
        {
            if (null != PetExploreTreasure.m_PetExplorePanel)
            {
                PetExploreTreasure.m_PetExplorePanel.UpdatePanel(msg);
            }
        }

		void OnNetMessage(GS2U_UpdatePetTask msg)
		{
			if (null != msg && null != msg.m_taskInfo)
			{
				if (null != PetExploreTreasure.m_PetExplorePanel)
				{
					PetExploreTreasure.m_PetExplorePanel.updateChangeOneItem(msg.m_taskInfo);
				}
			}
		}

        public override void Uninitialize()
        {
            if (null != m_msgReg)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
        }        
    }
}
