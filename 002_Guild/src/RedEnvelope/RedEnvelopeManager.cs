/*
 * Holds red envelopes announced by the server and routes red-envelope replies to whichever panels
 * are open. Initialize registers one handler per message type and Uninitialize disposes that
 * registration. Added envelopes are queued in m_RedEnvelopeList, and a rob reply removes the
 * envelope with the same m_redUID. Both changes push the remaining count to the main panel's red
 * tip.
 */
using UnityEngine;
using System.Collections.Generic;
using Network;
using Network.Messages;
using Common;

namespace RedEnvelope
{
	public class RedEnvelopeManager : Singleton<RedEnvelopeManager>
	{
		private NetMessageReg  m_msgReg;
		/// <summary>
		/// Envelopes received and not yet removed by a rob reply, in arrival order; its count
		/// drives the main panel tip.
		/// </summary>
		public List<GS2U_addRedEnvelope> m_RedEnvelopeList = new List<GS2U_addRedEnvelope>();
		public override void Initialize ()
		{
			m_msgReg = new NetMessageReg (
				NetMessageReg.Bind<GS2U_addRedEnvelope> (this.OnNetMessage),
				NetMessageReg.Bind<GS2U_ConfigRedEnvelopeInfoAck> (this.OnNetMessage),
				NetMessageReg.Bind<GS2U_RobRedEnvelopeAck> (this.OnNetMessage),
				NetMessageReg.Bind<GS2U_RedEnvelopeHistoryAck> (this.OnNetMessage),
			    NetMessageReg.Bind<GS2U_RedEnvelopeCreateHistoryAck> (this.OnNetMessage)
			);
		}

		void OnNetMessage(GS2U_RedEnvelopeCreateHistoryAck msg)
		{
			// If the panel is not open, the reply is dropped.
			RedEnvelopePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel> ();
			if (panel != null)
			{
				panel.UpdateAllRedInfoPanel(msg);
			}
		}

		void OnNetMessage(GS2U_RedEnvelopeHistoryAck msg)
		{
			RedEnvelopePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel> ();
			if ( panel != null)
			{
				panel.UpdateRedEnvelopeRecordPanel(msg);
			}
		}

		void OnNetMessage(GS2U_RobRedEnvelopeAck msg)
		{
			if( msg == null)
				return ;

			RedRobberyPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<RedRobberyPanel>();
			if( panel != null )
			{
				panel.UpdatePanel( msg );
			}

			// Removes only the first entry with the matching UID, then stops, since removing
			// shifts later indices.
			if( msg.m_red != null && Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList != null )
			{
				for( int i = 0; i < Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList.Count; i ++)
				{
					if( msg.m_red.m_redUID == Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList [i].m_redUID )
					{
						Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList.Remove(Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList[i]);
						break;
					}
				}
			}

			// The tip shows only while envelopes remain in the list.
			bool sta = (Singleton<RedEnvelopeManager>.Instance.m_RedEnvelopeList.Count > 0 )? true : false;
			MainPanel pan = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
			if (pan != null && pan.m_mainLeft != null) {
				pan.m_mainLeft.SetRedTips (sta,m_RedEnvelopeList.Count);
			}
		}

		void OnNetMessage(GS2U_ConfigRedEnvelopeInfoAck msg)
		{
			RedRobberyPanel.Open(msg);
		}

		void OnNetMessage(GS2U_addRedEnvelope msg)
		{
			// Announces the sender in the marquee before queuing the envelope.
			Singleton<SinglePanelMgr>.Instance.MarqueeShow(string.Format(Locale.TextManager.GetText_S(Locale.TextDef.bribery_money),msg.m_sendRoleName), 1);
			m_RedEnvelopeList.Add (msg);
			MainPanel pan = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
			if (pan != null && pan.m_mainLeft != null)
			{
				pan.m_mainLeft.SetRedTips (true,m_RedEnvelopeList.Count);
			}
		}

		public override void Uninitialize ()
		{
			if( m_msgReg != null )
			{
				m_msgReg.Dispose();
				m_msgReg = null;
			}
		}
	}
}
