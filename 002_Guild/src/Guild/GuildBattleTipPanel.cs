/*
 * Help panel for the guild battle that shows point values and a minimap background. Awake fills
 * five labels from the integral setup table. Start launches a coroutine that waits for an active
 * scene and then loads that map's minimap texture asynchronously. The texture callback may run
 * after the panel is gone, so it checks the panel before using the texture.
 */
namespace Guild
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using Common;
	using Database;
	using GameLogic;
	using Locale;
	using PelnoTra;
	using Network;
	using Network.Messages;
	
	/** 
	 * @brief ギルド砦争奪戦のヘルプパネルの管理クラス
	 */
	public class GuildBattleTipPanel: UIScene
	{
		/** 
		 * @brief ヘルプパネルを開く
		 */
		public static GuildBattleTipPanel Open()
		{
			GuildBattleTipPanel panel = UIManager.Instance.FindUISceneByType<GuildBattleTipPanel>();
			if (panel == null)
			{
				panel = UIManager.Instance.OpenScene<GuildBattleTipPanel>("UI/Panel/GuildBattle/GuildBattleTipPanel", true, true, true);
			}
			else
			{
				panel.gameObject.SetActive(true);
			}
			return panel;
		}
		
		/** 
		 * @brief 初期化.<br>
		 * このオブジェクト生成直後に呼ばれる。
		 */
		private void Awake()
		{
			UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += OnClose;
			
			GlobalSetup setting = GlobalSetup.Get("integral");
			
			Transform numTrans = transform.Find("Anchor/Info");
			for(int i = 0;i < 5;i ++)
			{
				int point = 0;
				if(setting != null && setting.setpara != null)
					setting.setpara.TryGet(i, out point);
				numTrans.Find(i.ToString()).GetComponent<UILabel>().text = string.Format(TextManager.GetText_S(i == 2 ? TextDef.Info_remain_guildCrop : TextDef.Info_Rank_point), point);
			}
		}

		/** 
		 * @brief CLR生成後に１回だけ初期化処理.<br>
		 * このオブジェクト生成直後（Awakeの後）に呼ばれる。
		 */
		private void Start()
		{
			base.Start();
			Root.coro.StartCoroutine(LoadBack());
		}
		
		/** 
		 * @brief 背景画像を読み込む
		 */
		private IEnumerator LoadBack()
		{
			Scene scene = WorldState.activeScene;
			// Polls every 0.1 seconds until a scene is active, because the map id is needed to
			// choose the texture.
			while(scene == null)
			{
				yield return new WaitForSeconds(0.1f);
				scene = WorldState.activeScene;
			}
			Database.Mapsetting mapSetting = Database.Mapsetting.Get(scene.mapId);
			if(mapSetting != null)
			{
				string path = string.Format("Textures/map/{0}", mapSetting.useminimap);
				TextureLoader.AsyncLoadTexture(path, delegate(UnityEngine.Object retObject)
				{
					Texture2D tex = retObject as Texture2D;
					if (tex != null)
					{
						// If the panel was destroyed before loading finished, the texture is
						// unloaded instead of kept. Otherwise it is recorded in m_dynaUsedTextures
						// and set on the background.
						if(m_dynaUsedTextures != null && this != null && transform != null)
						{
							m_dynaUsedTextures.Add(tex);
							Transform bgPicture = transform.Find("Anchor/Static/Bg/Texture");
							if(bgPicture != null)
							{
								UITexture texBase = bgPicture.GetComponent<UITexture>();
								if(texBase != null)
									texBase.mainTexture = tex;
							}
						}
						else
						{
							TextureLoader.UnloadTexture(ref tex);
						}
					}
				});
			}
		}
		
		/** 
		 * @brief 閉じるボタンのイベント管理
		 */
		private void OnClose(GameObject go)
		{
			UIManager.Instance.CloseScene(this);
		}
		
	}
}
