/*
 * Holds data for HUD entries: a combat message with its target object, timing, direction and text
 * texture; the labels and bars of a character message; and the sprites of a special mark.
 */
using UnityEngine;

namespace HUD
{
    public class Entry_CombatMsg
    {
        public CombatMsgDir m_dir = CombatMsgDir.TopRight;
        public float time;
        public float stay;
        public Transform rootTran;
        private GameObject _tranTarget;
        public UIArrayTexture arrayTexture;
        public uint attResults;
        public EasyMath.PreSettingAnimeCurve preSettingAnimeCurve;

        public GameObject m_tranTarget
        {
            get { return _tranTarget; }
            // The value must not be null, because its transform is read to cache rootTran.
            set
            {
                _tranTarget = value;
                rootTran = _tranTarget.transform;
            }
        }

        /// <summary>
        /// Movement begins after the stay delay; for example, time 2.0 and stay 0.5 give 2.5.
        /// </summary>
        public float movementStart { get { return time + stay; } }

        public void SetBaseInfo(string rootName, float startTime, uint attResult, float delayTime, CombatMsgDir moveDir)
        {
            // The target is renamed only when one is set; timing, results and direction are stored
            // either way.
            if (_tranTarget != null)
            {
                _tranTarget.name = rootName;
            }
            time = startTime;
            stay = delayTime;
            attResults = attResult;
            m_dir = moveDir;

        }

        public void SetMessage(string content, Color color)
        {
            // Without an array texture the text is dropped.
            if (arrayTexture != null)
            {
                arrayTexture.SetStrContent(content, color);
            }
        }
    }

    public class Entry_CharaMsg
    {
        public UILabel label;
        public UISprite targetHP;
        public UISprite targetMP;
        public UISprite targetInfoHp;
        public UISprite targetInfoMp;
        public UISprite titleBg;
        public UILabel titleName;
        public UILabel playerDarkLandLebel;
        public UISprite playerDarkLandSprite;
        public UISprite playerLimiteTitle;
    }

    public class Entry_SpecialMark
    {
        public UISprite monsterMark;
        public UIArrayTexture arrayTexture;
        public UISprite monsterMark_Boss;
    }
}
