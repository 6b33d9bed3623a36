/*
 * Fills the Japanese message table errorDescErrorCode_JPN, mapping each ErrorCode to a Desc. Each
 * Desc holds three things: the text the player sees, a comma-separated list with one letter per
 * {n} slot (string.Empty when the text has no slot), and DescType flags joined with |.
 * InitErrorCode_JPN is private and static, so only code inside ErrorDesc can run it. It only ever
 * calls Add and never clears or checks the table. A second run against the same table would
 * therefore try to add every key again, so the table should be filled once, before any Japanese
 * text is read from it.
 */
using Tianyu;
namespace GameLogic
{
     public partial class ErrorDesc
    {
        /// <summary>
        /// Builds the whole Japanese table in one pass with one Add per ErrorCode and no branching,
        /// loops or return value. Its only effect is on the static table. Blank lines split the
        /// calls into feature groups (system, roles, bonuses, skills, trade, mail, guilds, bags,
        /// pets, quests, events, marriage, cross-server, broadcasts), and the groups exist only to
        /// help readers. To add a message, append one Add with a new ErrorCode key. Then make the
        /// letter list match the slots in the text, and choose flags in the same way as the code's
        /// neighbours.
        /// </summary>
        static void InitErrorCode_JPN()
        {
            // OK is the only entry tagged with all five flags Log, Tips, Critical, UITips and
            // Chat, so whatever reads the flags finds OK in every one of those groups. Its text is
            // the plain word OK with no slot, so the second argument is string.Empty. Keep OK
            // covering every flag if new DescType members are added, unless the readers of the
            // table say otherwise.
            errorDescErrorCode_JPN.Add(ErrorCode.OK, new Desc("OK", string.Empty, DescType.Log | DescType.Tips | DescType.Critical | DescType.UITips | DescType.Chat));
            // Both map-transfer failures, a missing target point and a missing target map, end
            // with the same trailing phrase calling it a property error. The key, not the text,
            // tells the two cases apart, so changing one text does not affect the other.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemChangeMapNoWayPt, new Desc("マップ転送の目標地点が見つかりません.プロパティエラー.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemChangeMapNoMap, new Desc("マップ転送の目標マップが見つかりません.プロパティエラー.", string.Empty, DescType.Tips));
            // The general map-switch failure and the map-config error are short labels with no
            // slot. String.Empty marks that no arguments are expected for either.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemChangeMapFailed, new Desc("マップ切替失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemErrorMapCfg, new Desc("マップ配置エラー", string.Empty, DescType.Tips));
            // The text for SystemPlayerCoupleBack only says that something was sent. Use the key
            // as it stands, and edit the text here if a different wording is wanted.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemPlayerCoupleBack, new Desc("送信しました.", string.Empty, DescType.Tips));
            // The text says transfer is refused while dead or in battle.
            // SystemDeadChangeSceneFailed further down covers the dead-only case with its own
            // text, so a maintainer must pick the right key rather than reuse this wording.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new Desc("死亡或いは戦闘状態時は転送できません.", string.Empty, DescType.Tips));
            // SystemWarning is one of only two entries with more than one flag (Chat | Tips); the
            // other is OK. So the same text is filed under both the chat group and the tips group.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemWarning, new Desc("歩きスマホに気をつけて.", string.Empty, DescType.Chat | DescType.Tips));
            // The transfer cooldown text carries no number, so the remaining time cannot be shown
            // from this entry. Entries that do show a time, such as GuildHome_SummonMonsterCD,
            // carry a {0} slot with a one-letter list.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemTransferMapCD, new Desc("マップ転送冷却中", string.Empty, DescType.Tips));
            // The text for too little gold appears several times in this method with small
            // differences. Some copies end with a period (TradeGold, PvpPet_Not_Enough_Coin) and
            // some do not (here and SkillMoneyNotEnough). Nothing ties the copies together, so
            // editing one leaves the others unchanged.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemNotEnoughMoney, new Desc("金貨不足です", string.Empty, DescType.Tips));      
            // Gather and claim results come in success and failure pairs, each with its own key
            // and its own fixed text without a slot.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGatherFailed, new Desc("採集失敗", string.Empty, DescType.Tips));           
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGatherSuccess, new Desc("採集成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGettingSuccess, new Desc("受取成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGettingFailed, new Desc("受取失敗", string.Empty, DescType.Tips));
            // Three separate refusal texts cover map switching: a generic refusal, a dead-player
            // refusal, and a same-map refusal. The same-map text is the longest of the three and
            // the only one that explains the cause in full.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new Desc("マップの切り替えはできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemDeadChangeSceneFailed, new Desc("死亡状態でマップの切替はできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new Desc("目標のマップと自身のマップが同じであるため、マップ切替失敗", string.Empty, DescType.Tips));
            // Two more specific claim failures: nothing to claim, and a purchase needed first.
            // Both are plain Tips with no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGettingFailed4NoneGet, new Desc("受け取り可能なものがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SystemGettingFailed4NeedBuy, new Desc("購入して下さい.", string.Empty, DescType.Tips));
            
            // Role (character) management texts: deleting a logged-in character, a bad name, a bad
            // class, a bad camp, a create failure, a duplicate name, a rename failure, and the
            // character-count cap. None carries a slot.
            errorDescErrorCode_JPN.Add(ErrorCode.RoleLoginCannotDelete, new Desc("キャラクターがログインされているため削除できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleInvalidName, new Desc("キャラクター名エラーです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleInvalidCareer, new Desc("キャラクター職業エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleInvalidCamp, new Desc("キャラクター陣営エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleCreateFailed, new Desc("キャラクター作成失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleCreateNameExist, new Desc("キャラクター名がすでに存在します.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RoleChangeNamefailed, new Desc("改名失敗", string.Empty, DescType.Tips));
            // RoleNumOutOfRange states that the creation cap is reached but does not give the cap.
            // That number would need a slot and a one-letter list to appear in the text.
            errorDescErrorCode_JPN.Add(ErrorCode.RoleNumOutOfRange, new Desc("キャラクター作成数が上限です.", string.Empty, DescType.Tips));

            // The RedEnvelope_code_ keys use the Japanese word for bonus in every text. The first
            // four report argument problems: the chosen receiver is not a player, the total does
            // not divide evenly, a random split cannot guarantee a minimum, and the sender is not
            // in a legion.
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Arg_AppointErr, new Desc("指定した報酬の受取人はプレイヤーではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Arg_Rem, new Desc("ボーナス合計が割りきれません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Arg_WorldRand, new Desc("ランダムボーナスでは最低金額の補償はできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Arg_GuildNull, new Desc("軍団にいません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Arg_Err, new Desc("ボーナスプロパティエラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Not_Send_self, new Desc("自分にボーナスは送れません.", string.Empty, DescType.Tips));
            // The text states a lower bound on the bonus total as a fixed phrase. No value is
            // filled in here, so the bound itself is not shown to the player.
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_vaild_Allmoney, new Desc("ボーナス合計は0以上", string.Empty, DescType.Tips));
            // The next group covers currency and claiming. It says bonuses only take diamonds,
            // that all shares are claimed, that this bonus is already claimed, that it does not
            // exist, that the legion does not match, that it was sent, and that it has expired.
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Is_NotDaimond, new Desc("ボーナスはダイヤのみ", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_SY_Null, new Desc("ボーナスは全て受取済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Has_Taken, new Desc("このボーナスは受取済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Not_Exist, new Desc("ボーナスがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Guild_Unmatch, new Desc("軍団ボーナスを受け取れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Sucess, new Desc("ボーナス送付成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RedEnvelope_code_Expires, new Desc("ボーナス期限切れ", string.Empty, DescType.Tips));
            
            // The skill-use failure group starts here. Most entries are single-reason Tips, such
            // as an unknown skill, an unlearned skill, a combo error, the shared cooldown, the
            // skill's own cooldown, too little MP or energy, or no uses left.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorSkill, new Desc("このスキルがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNotLearn, new Desc("このスキルはありません.習得していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorCombo, new Desc("連撃スキルエラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorGlobalCD, new Desc("公共冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorCD, new Desc("スキル冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoMp, new Desc("MP不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoEnergy, new Desc("エネルギー值不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoUseCounter, new Desc("回数がなくなりました.", string.Empty, DescType.Tips));
            // A missing target is a plain Tips text. The three entries after it are the only Hide
            // entries in the method, and they use a different format.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoTarget, new Desc("目標が見つかりません.", string.Empty, DescType.Tips));
            // The first of the only three entries tagged Hide. Each starts with a space and ends
            // in code = {0}, with the one-letter list l. With 7 in the slot this text would read
            // 敵死亡: code = 7 after the leading space. The space is part of the stored string.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTargetDead, new Desc(" 敵死亡: code = {0}", "l", DescType.Hide));
            // Same layout as the dead-target entry above: a leading space, one slot, and list l,
            // under Hide. Only the label before code = differs.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTargetCamp, new Desc(" 敵陣営: code = {0}", "l", DescType.Hide));
            // The third Hide entry, again one slot with list l. Any new debug-style entry that
            // should stay out of the Tips group would follow these three rather than the Tips
            // entries around them.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTarget, new Desc(" 目標無効: code = {0}", "l", DescType.Hide));
            // Unlike its neighbours, the target-status failure has a plain sentence and no slot,
            // and it is tagged Tips rather than Hide.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTargetStatus, new Desc("目標を攻撃できません.", string.Empty, DescType.Tips));            
            // This entry has three slots and the list l,f,f, one letter per slot in slot order.
            // With 3, 1.5 and 2.25 in the slots it would read 範囲外: code = 3 x = 1.5 y = 2.25 after
            // a leading space. It is tagged Tips, unlike the three Hide entries above that share
            // its code = layout.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTargetDist, new Desc(" 範囲外: code = {0} x = {1} y = {2}", "l,f,f", DescType.Tips));
            // The next failures cover the target search, a skill that is not a main (active)
            // skill, a missing required weapon, magic skills that cannot be cast, and two
            // state-based refusals. Each has a fixed text.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorSearchType, new Desc("スキル目標検索エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNotActive, new Desc("非メインスキル", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new Desc("必要武器", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoRelease, new Desc("魔法系スキルは発動できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNoMagic, new Desc("この状態では発動できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorActionState, new Desc("この状態ではスキルは発動できません.", string.Empty, DescType.Tips));
            // The dash (teleport) refusal lists in parentheses the states that block it:
            // transformed, stunned or frozen. That list is only text. Adding a new blocking state
            // elsewhere does not update it.
            errorDescErrorCode_JPN.Add(ErrorCode.UseDashSkillErrorInStatus, new Desc("この状態では瞬間移動できません.(変形、めまい、凍結を含む)", string.Empty, DescType.Tips));
            // The three other dash-skill failures each start with the same prefix for slide skill:
            // cooldown, not enough energy, and out of range.
            errorDescErrorCode_JPN.Add(ErrorCode.UseDashSkillErrorInCD, new Desc("スライドスキルは冷却中です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseDashSkillErrorNoPhys, new Desc("スライドスキルはエネルギー不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseDashSkillErrorDist, new Desc("スライドスキルは範囲外です.", string.Empty, DescType.Tips));

            // Skill upgrade and special-use failures: a target in a weak state, a transform-only
            // skill used untransformed, maximum level, character level not met, not enough
            // material, and a skill that cannot be upgraded.
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorBlur, new Desc("虚弱状態の目標にスキルは使用できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorTranSkill, new Desc("変身状態でないと変身後のスキルは使えません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorUpMax, new Desc("最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorUpPlayer, new Desc("キャラクターLv条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorUpMaterial, new Desc("材料が不足しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.UseSkillErrorNotUp, new Desc("このスキルはレベルアップできません.", string.Empty, DescType.Tips));

            // BuyItemErrorNone maps to a purchase-success text even though it lives in the error
            // table. The same text is used again for TradeSuccess and MallBuy_Succ, so the three
            // keys show identical wording.
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItemErrorNone, new Desc("購入成功", string.Empty, DescType.Tips));
            // The shop purchase failures are a quantity limit, not enough wealth, a full bag, and
            // an item the shop does not stock. The full-bag text is reused word for word by
            // MallBuy_Bag_Full.
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItemErrorNumberLimit, new Desc("購入数量制限", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItemErrorNoWealth, new Desc("購入財産不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItemErrorNoEmptyBag, new Desc("バッグがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItemErrorNoThisItem, new Desc("商店にこのアイテムがありません.", string.Empty, DescType.Tips));

            // The trade (auction house) group starts with a catch-all unknown-error text, then
            // gold and diamond shortages, an order that already exists, and an item that is
            // already gone.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeError, new Desc("交易商未知エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeGold, new Desc("金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeDiamond, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeHave, new Desc("注文済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeDown, new Desc("アイテムはすでになくなりました.", string.Empty, DescType.Tips));
            // TradeNotPutSelf and TradeSelf both refuse buying from oneself, with slightly
            // different wording. They are separate keys, so each can be shown on its own.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeNotPutSelf, new Desc("自身で購入できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradePlayerNotExist, new Desc("指定のプレイヤーが存在しません.", string.Empty, DescType.Tips));
            // The text tells the player to set a value above zero. The actual check is not in this
            // method, which only stores the wording.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeSellMoneyZero, new Desc("0以上で設定してください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeSellMax, new Desc("数量上限です.", string.Empty, DescType.Tips));
            // The trade cooldown text asks the player to wait but gives no time, because there is
            // no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeCDTime, new Desc("操作間隔が短すぎます.しばらくお待ちください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeNotSell, new Desc("このアイテムは販売できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeSelled, new Desc("このアイテムは売却済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeSelf, new Desc("自身のアイテムは購入できません.", string.Empty, DescType.Tips));
            // Trade outcome texts: order deletion failed, purchase succeeded, listing succeeded,
            // and listing withdrawn.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeDelFailed, new Desc("注文削除エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeSuccess, new Desc("購入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradePutSucc, new Desc( "出品成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TradeDownSucc, new Desc("出品停止成功", string.Empty, DescType.Tips));

            // A single entry refusing split listings of an item stands apart from the rest of the
            // trade group.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeNonSupportSplitTemp, new Desc("アイテムの分割出品はできません.", string.Empty, DescType.Tips));

            // Mail failures cover a failed send, a failed attachment pickup, the player's own full
            // mailbox, the target's full mailbox, a blocked receiver, too low a level, and a
            // target that does not exist.
            errorDescErrorCode_JPN.Add(ErrorCode.MailSendFailed, new Desc("メール送信エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GetMailAttachmentFailed, new Desc("添付受取エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.YourMailMorer, new Desc("メールボックスがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TargetInboxFull, new Desc("相手のメールボックスがいっぱいのため送信できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.InYourBlackFriend, new Desc("ブロックのユーザにメール送信できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.YourLevelIsTooLower, new Desc("レベルの条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MailTargetNouFound, new Desc("目標が存在しません.", string.Empty, DescType.Tips));

            // The item-info query failure stands on its own between the mail and trade groups. Its
            // place in the method has no effect on the key it maps.
            errorDescErrorCode_JPN.Add(ErrorCode.QueryItemTipsFailed, new Desc("アイテム情報確認エラー", string.Empty, DescType.Tips));

            // This blacklist trade refusal is kept apart from the other trade entries. Its wording
            // differs from the block-list texts used by mail and chat.
            errorDescErrorCode_JPN.Add(ErrorCode.TradeCannotSellToBlackList, new Desc("ブラックリストとは取引できません.", string.Empty, DescType.Tips));

            // Rune texts: cannot embed, no rune, cannot remove, no free rune slot, and not enough
            // material. RuneBagFull goes further and tells the player the overflow is being sent
            // by mail.
            errorDescErrorCode_JPN.Add(ErrorCode.RuneEmbedOnFailed, new Desc("ルーンが装着できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RuneNotExist, new Desc("ルーンがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RuneEmbeOffFailed, new Desc("ルーンを外せませんでした.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.NotEnoughRuneGrid, new Desc("ルーンの空きがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.NotEnoughRuneMaterial, new Desc("素材が足りません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RuneBagFull, new Desc("ルーンがいっぱいのため、メールで送付します.", string.Empty, DescType.Tips));

            // Chat refusals cover the cooldown, a receiver offline or on the shared server, a
            // message that is too long, chatting with oneself, being blocked, a chat ban period,
            // and a limit on speaker (horn) uses.
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorCDTime, new Desc("チャット冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorReceiverOffLine, new Desc("相手がオフライン或いは共通サーバにいます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorMsgTooLong, new Desc("情報が長過ぎます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorNoSelf, new Desc("自身とはチャットできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorInBlack, new Desc("相手のブロックに入っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorDenyChatTime, new Desc("チャット発言禁止時間", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorHornLimit, new Desc("スピーカー使用回数制限", string.Empty, DescType.Tips));
            // The single {0} sits inside literal square brackets, so [{0}] shows the filled value
            // between brackets. Unlike the six-hex-digit tags used elsewhere in this method, these
            // brackets have no closing [-]. The list s has one letter for the one slot.
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorTaskNosubmit, new Desc("メイン[{0}]任務クリアで世界チャットが利用可能" , "s", DescType.Tips));
            // The daily chat cap text says that raising the peerage (爵位) level lifts the limit.
            // That promise is only wording and is not enforced here.
            errorDescErrorCode_JPN.Add(ErrorCode.ChatErrorDailyCount, new Desc("今日のチャット回数が上限.爵位Lvアップで制限が解除されます.", string.Empty, DescType.Tips));

            // Skill learning results pair two successes, upgraded and learned, with four failures:
            // class mismatch, gold, level, and maximum level.
            errorDescErrorCode_JPN.Add(ErrorCode.SkillUpgradedOK, new Desc("スキルレベルアップ成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SkillLearnedOK, new Desc("スキル習得成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SkillCareerNotMatch, new Desc("スキルとプレイヤーの職業が一致しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SkillMoneyNotEnough, new Desc("金貨不足です", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SkillLevelNotEnough, new Desc("レベル不足", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SkillMaxLevelLimited, new Desc("スキルが最大レベルになりました.", string.Empty, DescType.Tips));

            // Friend texts cover adding a friend, an offline or absent target, a duplicate add, a
            // blocked name, adding oneself, and deleting a friend.
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddOK, new Desc("フレンド登録成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddOffline, new Desc("相手がオフライン或いは共通サーバにいるか存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddRedo, new Desc("すでにフレンド登録済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddInBlackList, new Desc("ブロックに名前が存在します.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddNoSelf, new Desc("自身をフレンド登録できません", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendDelOK, new Desc("フレンド削除成功", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.FriendDelFail, new Desc("フレンド削除エラー", string.Empty, DescType.Tips));

            // The friend search cooldown and the offline friend texts have no slot. Like the other
            // offline texts in this method, the offline text also mentions the shared server.
            errorDescErrorCode_JPN.Add(ErrorCode.FriendFindCDTime, new Desc("フレンド検索冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendOffline, new Desc("フレンドがオフライン或いは共通サーバにいます.", string.Empty, DescType.Tips));

            // FriendLoveTodayAlreadyAdd shows only the phrase for once per day. The daily limit
            // lives in the wording, not in a slot.
            errorDescErrorCode_JPN.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new Desc("毎日1回", string.Empty, DescType.Tips));
            // This is the only entry whose list contains the letter i, here s,i for its two slots
            // in order. With a name and 10 in the slots it reads <name>との親密度+10, and the angle
            // brackets are literal characters.
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddLoveSucc, new Desc("<{0}>との親密度+{1}", "s,i", DescType.Tips));
            // Friend-list and block-list capacity failures, plus the case where the other side has
            // not added the player back.
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddFailedFull, new Desc("登録失敗.フレンドがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddFailedBlackFull, new Desc("登録失敗.ブロックがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.FriendAddLoveFailedNotFriend, new Desc("相手がフレンド登録していません.", string.Empty, DescType.Tips));

            // The team (party) group opens with offline leader and offline inviter texts. Both
            // also mention the shared server.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamLeaderOffline, new Desc("隊長がログアウト或いは共通サーバにいます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamInvitorOffline, new Desc("相手がログアウト或いは共通サーバにいます.", string.Empty, DescType.Tips));
            // Membership conflicts: the target is already in a party, the player is already in one
            // (the parenthesis marks that this is shown when applying), and the party is full.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamOppositeHasOverOne, new Desc("相手はすでにパーティに参加してます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamOwnSideHasOverOne, new Desc("(入隊申請時)すでにパーティに所属しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamMatesLimited, new Desc("パーティ人数がいっぱいです.", string.Empty, DescType.Tips));
            // Invitation answers: the target refused, the target accepted, and only the leader may
            // act.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamDisagreeInvitation, new Desc("相手が招待を断りました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamAgreeInvitation, new Desc("相手が招待されました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamNotLeader, new Desc("隊長のみパーティの操作が行えます.", string.Empty, DescType.Tips));
            // Team state notices: already a member, already joined, disbanded, kicked out, request
            // sent, target not in the party, and a general operation error.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamMateInviteRepeat, new Desc("すでにパーティメンバーです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamMateRequestRepeat, new Desc("すでにパーティーに参加してます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamDissolved, new Desc("パーティが解散しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamKickOut, new Desc("パーティから追放されました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamRequestSendOut, new Desc("リクエストを送信しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamMateNotInMembers, new Desc("相手がパーティにいません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamErrorOperate, new Desc("パーティ操作エラー", string.Empty, DescType.Tips));

            // The first guild (legion, 軍団) entry has two slots with list s,s. In slot order the
            // player name comes first and the legion name second, and a space also starts the
            // stored string.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateSuccess, new Desc(" プレイヤー {0} が軍団 {1} を設立しました.", "s,s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateFailed, new Desc("軍団設立エラー", string.Empty, DescType.Tips));
            // The level needed to found a legion, 30, is written into the text rather than passed
            // in a slot. A change to that requirement means editing this text.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateFailedLevel, new Desc("プレイヤーLv30で軍団設立が可能.", string.Empty, DescType.Tips));
            // The founding failures cover gold (the text names only unmet conditions), a name that
            // breaks the rules, and a name already in use.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateFailedGold, new Desc("軍団の設立条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateFailedName, new Desc("軍団名称が軍団の設立条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCreateFailedRepeatName, new Desc("軍団名称がすでに使用済みです.", string.Empty, DescType.Tips));
            // Legion disband and leader-change results come as failure and success pairs with
            // fixed texts.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDeleteFailed, new Desc("軍団解散エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDeleteSuccess, new Desc("軍団は解散しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeLeaderSucc, new Desc("軍団長交代成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeLeaderFailed, new Desc("軍団長交代エラー", string.Empty, DescType.Tips));
            // Notice edits and rank changes: a rank was changed, setting a rank worked, and
            // setting a rank failed.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeNoticeSucc, new Desc("軍団告知の修正成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeNoticeFailed, new Desc("軍団告知の修正失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildPowerLevelChange, new Desc("軍団の職位が変更されました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildSetPowerLevelSucc, new Desc("軍団職位の設定成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildSetPowerLevelFailed, new Desc("軍団職位の設定エラー", string.Empty, DescType.Tips));
            // Leaving a legion: being kicked out, leaving, and a failed leave.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBeKick, new Desc("軍団から追放されました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildExitSucc, new Desc("軍団から脱退しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildExitFailed, new Desc("軍団脱退エラー", string.Empty, DescType.Tips));
            // Entries through GuildKickGuildMemberFailed start with two spaces, then {0}, and use
            // list s. With a legion name in the slot this success text reads the name followed by
            // the join-success phrase, still after the two spaces.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildAddSucc, new Desc("  {0} 軍団に加入成功", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildAddFailed, new Desc("  {0} 軍団に加入失敗", "s", DescType.Tips));
            // Sending a join request can succeed or fail. Neither text names the legion, so both
            // have no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRequestAddFailed, new Desc("軍団加入の申請送信エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRequestAddSucc, new Desc("軍団加入の申請を送信しました.", string.Empty, DescType.Tips));
            // Recruit and accept answers each put the other player's name in {0} with list s and
            // keep the two leading spaces of this block.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRecruitRefuse, new Desc("  {0} が軍団募集を拒否しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRecruitAgree, new Desc("  {0} が軍団募集に同意しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRecruitJoinFailed, new Desc("  {0} が軍団加入に失敗しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRecruitTargetHaveGuild, new Desc("  {0} は軍団に加入済みです.募集失敗.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDealJoinGuildSuccess, new Desc("  {0} が軍団加入成功.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDealJoinGuildFailed, new Desc("  {0} が軍団加入失敗.", "s", DescType.Tips));
            // Notices about others joining, others leaving, and members being kicked follow the
            // same one-name layout, ending with GuildKickGuildMemberFailed.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildOtherJoinGuildSuccess, new Desc("  {0} が軍団に加入しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildOtherExitGuildSuccess, new Desc("  {0} が軍団から脱退しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildKickGuildMemberSuccess, new Desc("  {0} を追放成功.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildKickGuildMemberFailed, new Desc("  {0} を追放失敗.", "s", DescType.Tips));
            // TeamNotJoin is a team key placed among the guild entries. Its place only affects how
            // the method reads, not what key it stores.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamNotJoin, new Desc("パーティに加入していません.", string.Empty, DescType.Tips));

            // GuildNotJoin is the legion counterpart of TeamNotJoin above, and likewise has no
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildNotJoin, new Desc("軍団に加入していません.", string.Empty, DescType.Tips));

            // Both donate results show the remaining daily cap in one slot with list u. With 200
            // remaining, the failure text would end 本日の残り上限:200.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDonateFailed, new Desc("寄付失敗.本日の残り上限:{0}", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDonateSuccess, new Desc("寄付成功.本日の残り上限:{0}", "u", DescType.Tips));

            // GuildDonateSuccess2 is a slot-free variant of the success text, for use when no
            // remaining amount is to be shown.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildDonateSuccess2, new Desc("寄付成功", string.Empty, DescType.Tips));

            // The text refuses handing leadership to an offline member. The next entry confirms
            // leaving a party.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamGiveLeaderToOffLine, new Desc("隊長権限をログアウト或いは共通サーバにいるメンバーに渡せません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamLeaveSuccess, new Desc("パーティを脱退しました.", string.Empty, DescType.Tips));
            // Legion league battle (リーグ戦) entries cover no legion, a legion level that is too low,
            // a rank that is too low to apply, too many entrants, and a lost resource point.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_NoGuild, new Desc("軍団がないため、軍団リーグ戦に参加できません.", string.Empty, DescType.Tips));
            // The slot comes first, then a space, with list u. With 10 in the slot it reads 10
            // レベル以下の軍団は..., the refusal for legions at or below that level.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_LevelLow, new Desc("{0} レベル以下の軍団は軍団リーグに参加できません.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_PowerLvelLow, new Desc("軍団長と副団長のみ申請可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_EnterBattleMore, new Desc("戦場に参加するメンバーが多すぎます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_SourceLose, new Desc("資源地を失いました!", string.Empty, DescType.Tips));
            // Application window and status: out of the application time, already applied, already
            // won this week, and applied.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_NotInTime, new Desc("申請時間外です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_ApplyRepeat, new Desc("軍団リーグ戦に参加申請済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_HaveGuildHome, new Desc("今週の軍団リーグ戦に勝利しました.再度参加はできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_ApplySuccess, new Desc("軍団リーグ戦に申請しました.", string.Empty, DescType.Tips));
            // The opening notice puts {0} at the start with list s. Only the closing notice that
            // follows has no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_ApplyStart, new Desc("{0} リーグ戦の申請が解禁.参加希望の軍団長は軍団リーグ画面から申請してください!", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_ApplyEnd, new Desc("軍団リーグ戦の申請が終了.", string.Empty, DescType.Tips));
            // Quick team texts: a quest level limit, an invite sent, and entering a party whose
            // leader name fills {0} with list s after a leading space.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamQuickTeamLevelLimit, new Desc("クエストレベル制限のため、簡易パーティ情報が送信できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamQuickTeamCD, new Desc("パーティの招待情報を送信しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamEnterTeam, new Desc(" {0}のパーティに参加しました.", "s", DescType.Tips));
            // GuildBattle_EnterBattleFailed has its own one-slot text with list s. The entries
            // after it continue the battlefield refusals.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_EnterBattleFailed, new Desc("{0}のパーティに加入しました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new Desc("軍団がないため戦場に入れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new Desc("現在、軍団リーグ戦の戦場に入れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new Desc("今回の軍団リーグ戦のメンバーではないため、戦場に入れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamQuickTeamStart, new Desc("軍団の条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new Desc("クエストレベル制限のため、パーティに加入できません.", string.Empty, DescType.Tips));
            // GuildBattle_AppointNpcEnterBattle directs the player to the legion screen to choose
            // a battlefield. TeamSomeBodyEnterTeam announces another player's entry using one name
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new Desc("軍団画面からリーグ戦戦場を選択", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamSomeBodyEnterTeam, new Desc(" {0}がパーティに参加しました.", "s", DescType.Tips));
            // Only the leader may set up a quick party. Legion renaming then gets a failure, a
            // success, a length rule, and a leader-only rule.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new Desc("隊長のみが簡易パーティの設定を行えます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeGuildNameFailed, new Desc("軍団名の修正失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeGuildNameSuccess, new Desc("軍団名を修正しました.", string.Empty, DescType.Tips));
            // The minimum length is passed in with list u and not written into the text. With 4 it
            // reads 軍団名は 4 文字以上で入力してください.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeGuildNameLong, new Desc("軍団名は {0} 文字以上で入力してください.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildChangeGuildNameLeader, new Desc("軍団長のみ軍団名の変更が可能.", string.Empty, DescType.Tips));
            // Join cooldowns come in two forms, one for the player's own request and one for the
            // target legion, and both are slot-free.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRequestGuildCDTime, new Desc("軍団加入冷却中.しばらくお待ちください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildRequestGuildCDTime_Target, new Desc("相手の軍団が冷却中です.召集失敗.", string.Empty, DescType.Tips));
            // Legion supplies (物資) contributions can fail, hit the daily maximum, or succeed. The
            // success text shows the added amount in one u slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildContrionFailed, new Desc("軍団物資エラー.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildContrionToMax, new Desc("本日、軍団物資貢献が上限になりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildContrionSuccess, new Desc("軍団物資 {0} 増加", "u", DescType.Tips));
            // The quick-join search found no party and suggests forming one. The next entry says
            // the divine beast raising feature is not yet unlocked.
            errorDescErrorCode_JPN.Add(ErrorCode.QuickJionTeamNotFound, new Desc("パーティがありません.パーティを組んでメンバーを募集しましょう.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_FuNotOpen, new Desc("神獣育成機能は未解禁です.", string.Empty, DescType.Tips));
            // The ranking threshold, top 10, is fixed in the text. The summon cooldown after it
            // passes the remaining seconds in one u slot, so 45 gives 召喚冷却中、残り45秒.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_Reward_Get_Failed, new Desc("軍団戦力上位10位の軍団が毎日給付受取可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_SummonMonsterCD, new Desc("召喚冷却中、残り{0}秒", "u", DescType.Tips));
            // Legion lookup and task failures, followed by reward claim results: a repeat claim, a
            // player level that is too low, a failure, and a success.
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_TargetNotExist, new Desc("軍団が存在しません", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_AcceptFailed, new Desc("軍団任務受け取り失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildReward_GetRepeat, new Desc("受取済み", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildReward_PlayerLevelLow, new Desc("受け取り条件未達成", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildReward_Failed, new Desc("受取失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildReward_Success, new Desc("受取成功", string.Empty, DescType.Tips));
            // GuildHome_JieShan shares its wording with the earlier disband notice but uses its
            // own key. The task-abandon cooldown after it uses one u slot for seconds.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_JieShan, new Desc("軍団は解散しました", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_GiveUpTaskCD, new Desc("任務放棄冷却中、残り{0}秒", "u", DescType.Tips));
            // Legion task targeting rules come in pairs, collect and kill, with a patrol (巡回) or
            // scout (偵察) variant marked in parentheses at the end of each text.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_Collect_Self, new Desc("自分の軍団物品のみ採取可能(巡回任務)", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_Collect_Target, new Desc("自分の軍団物品のみ採取可能(偵察任務)", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_KillMonster_Self, new Desc("自分の軍団の対象のみ攻撃可能(巡回任務)", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_KillMonster_Target, new Desc("自分の軍団の対象のみ攻撃可能(偵察任務)", string.Empty, DescType.Tips));
            // The escape countdown puts the seconds first with list u, so 30 reads 30秒後に幻影が逃走します.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTask_HX_TaoPao, new Desc("{0}秒後に幻影が逃走します", "u", DescType.Tips));
            // Impeachment (告発) rules: only the vice leader or elite may act, none exists, one
            // already exists, it timed out, a player cannot support their own, the support cap is
            // reached, and a player cannot support twice. The last says the leader cannot be
            // impeached right now.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new Desc("副団長または精鋭のみ操作可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_NoExist, new Desc("告発なし", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_Exist, new Desc("誰かが告発しました", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_Timeout, new Desc("告発期限切れ", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_SupportSelf, new Desc("自分の告発を支持できません", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_SupportMax, new Desc("支持上限に達しました", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_AlreadySupport, new Desc("同じ告発は支持できません", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildImpeach_CantOp, new Desc("現在団長告発不可能", string.Empty, DescType.Tips));
            // Team joins blocked because of a solo quest, first for the player and then for the
            // invited player, plus an expired invite.
            errorDescErrorCode_JPN.Add(ErrorCode.TeamFail4meInCopy, new Desc("ソロクエスト中、加入できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamFail4RoleInCopy, new Desc("招待プレイヤーはソロクエスト中のため、加入できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TeamFail4UrlFailed, new Desc("招待期限切れ", string.Empty, DescType.Tips));
            // Claims blocked by having no rival legion, a general lack of permission, and legion
            // science (科学) prerequisites for unlocking features.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_JieShan_NotExist, new Desc("敵対軍団がないため、受取できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_Op_Deny, new Desc("操作権限がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTecSkill_FatherTecSkillNotEnoughLv, new Desc("軍団科学で機能が解禁されます.", string.Empty, DescType.Tips));
            // Divine beast summon limits cover too few summons and a map that does not allow
            // summoning. The feast text covers both being outside the feast time and the science
            // not yet being unlocked.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTec_CallMonsterNumberNotEnough, new Desc("軍団神獣の召喚回数不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTec_CallMonsterErrorMap, new Desc("神獣は特定のマップのみ召喚できます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildTec_GUILD_FEAST_NOT_OPEN, new Desc("宴会時間外或いは科学が未解禁です.", string.Empty, DescType.Tips));
            // Texts for Guild_notJoinGuild, the maximum wine bottle quality and running out of
            // toasts are all fixed with no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_notJoinGuild, new Desc("軍団科学は1ポイントから解禁できます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_WinebottleIsMax, new Desc("すでに最高品質です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_DrinkWineOver, new Desc("乾杯回数がなくなりました.", string.Empty, DescType.Tips));
            // The remaining count goes in one u slot inside bracketed six-hex-digit tags, each
            // closed by its own [-] in reverse order. With 2 it reads
            // [ffffff]本日あと[ff0000]2[-]回[-]酒をもらえます. Keep the tags balanced when editing.
            errorDescErrorCode_JPN.Add(ErrorCode.Guild_DrinkRemaindBenifitNumber, new Desc("[ffffff]本日あと[ff0000]{0}[-]回[-]酒をもらえます", "u", DescType.Tips));

            // The bag (バッグ) group begins with expansion limits: no further slots, maximum enhance
            // level, failure for lack of money, and failure for lack of level.
            errorDescErrorCode_JPN.Add(ErrorCode.BagSlotOverConfigMax, new Desc("バッグはこれ以上拡張できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new Desc("装備の強化Lvが最大です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new Desc("バッグの拡張失敗.", string.Empty, DescType.Tips));
          
            errorDescErrorCode_JPN.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new Desc("バッグの拡張失敗.レベルが足りません.", string.Empty, DescType.Tips));
            // Generic bag results: an item could not be added, the class does not match, the level
            // is too low, salvage worked, and resource exchange worked or failed.
            errorDescErrorCode_JPN.Add(ErrorCode.BagAddGoodsToBagFailed, new Desc("アイテム増加失敗.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipOnClassNotMeet, new Desc("職業が一致しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new Desc("プレイヤーレベルが不足しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipResolveSuccess, new Desc("分解成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeSuccess, new Desc("資源の交換成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeFailed, new Desc("交換失敗", string.Empty, DescType.Tips));
            // One sort-complete notice per container (item bag, equipment bag, item storage,
            // equipment storage, gem bag, gem storage), each a separate key with fixed text.
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortItemBagComplete, new Desc("アイテムバッグの整理完了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortEquipBagComplete, new Desc("装備バッグの整理完了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortItemStorageComplete, new Desc("アイテム倉庫の整理完了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortEquipStorageComplete, new Desc("装備倉庫の整理完了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemBagComplete, new Desc("宝石バッのグ整理完了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemStorageComplete, new Desc("宝石倉庫の整理完了", string.Empty, DescType.Tips));
            // Item use refusals: the item is on cooldown, the item cannot be used, a level limit,
            // and a class limit.
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseInCD, new Desc("アイテム使用冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemNotUse, new Desc("アイテムが使用できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseLevelLimit, new Desc("アイテム使用レベル制限", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseCareerLimit, new Desc("アイテム使用職業制限", string.Empty, DescType.Tips));
            // Two u slots, the daily cap first and the uses left second. With 5 and 2 it reads
            // 使用失敗、本日使用上限 5 回、残り 2 回. BagItemUseDailyCountSuccess later uses the same layout.
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseDailyCountLimit, new Desc("使用失敗、本日使用上限 {0} 回、残り {1} 回", "u,u", DescType.Tips));
            // Gem texts: levels differ, merging failed, equipment cannot be changed in battle, and
            // only B-grade or higher can be salvaged. The grade letter is part of the text.
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemLevelNotSame, new Desc("宝石レベルが一致しません.", string.Empty, DescType.Tips));
          
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new Desc("合成失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortEquipChangeError, new Desc("戦闘中は装備の交換ができません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipResolveQualityError, new Desc("B級以上の装備の分解が可能", string.Empty, DescType.Tips));
            // Gem type mismatch, salvage blocked by gold, a gem type already slotted, and too few
            // items used.
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemTypeNotSame, new Desc("宝石の種類が一致しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipResolvefailed, new Desc("分解失敗.金貨が足りません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagSortGemTypeOnFull, new Desc("この種類の宝石は装着済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagOpenItemConsumeFailed, new Desc("アイテムの使用数量が足りません.", string.Empty, DescType.Tips));
            // The peerage fame gained is passed in one u slot after a leading space.
            errorDescErrorCode_JPN.Add(ErrorCode.BagGainVipReputation, new Desc(" {0}の爵位名声獲得", "u", DescType.Tips));
            // Equipment recast (強化) shortages are split into gold, general material and special
            // material, so each has its own key.
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRecastGoldNotEnough, new Desc("装備強化の金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new Desc("装備強化の普通素材不足です.", string.Empty, DescType.Tips));
         
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new Desc("装備強化の特殊素材不足です.", string.Empty, DescType.Tips));
      
            // Recast property texts: the stat cannot be recast, the stat to replace is missing,
            // and no matching stat exists.
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipPropNotRecast, new Desc("装備ステータスは鋳造できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipPropNotExist, new Desc("装備強化で入れ替えるステータスが存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipPropNotRelace, new Desc("対応するステータスがありません.", string.Empty, DescType.Tips));
            // Part refine (部位鍛錬) texts: the part is missing, gold is short, material is short, and
            // the level is at maximum.
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRefineTypeNotExist, new Desc("装備の鍛錬部位がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRefineGoldNotEnough, new Desc("部位鍛錬の金貨不足です.", string.Empty, DescType.Tips));
         
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new Desc("部位鍛錬の素材不足です.", string.Empty, DescType.Tips));
     
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipRefineHasMax, new Desc("部位鍛錬は最大レベルです.", string.Empty, DescType.Tips));
            // Honor (栄誉) texts: not enough honor, honor at maximum, and honor gold short. An
            // experience item already in effect also blocks use.
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipHonorNotEnougth, new Desc("栄誉値が足りません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipHonorHasMax, new Desc("装備の栄誉は最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseExpInDan, new Desc("使用失敗.すでにアイテムを使用済みです.", string.Empty, DescType.Tips));
            // Title word texts: the dictionary is full, the special effect is already owned, and
            // the title is already taken.
            errorDescErrorCode_JPN.Add(ErrorCode.BagTitleWordIsFull, new Desc("辞書がいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagTitleEffectExist, new Desc("すでに特殊効果を持っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new Desc("装備栄誉の金貨不足です.", string.Empty, DescType.Tips));
            
            errorDescErrorCode_JPN.Add(ErrorCode.BagTitleWordExist, new Desc("この称号は取得済みです.", string.Empty, DescType.Tips));
            // Item use blocked by capped experience, an already owned limited outfit, and a part
            // refine level that may not exceed the character level.
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemExpInMax, new Desc("使用失敗.経験値が最大値です.", string.Empty, DescType.Tips));
            
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemNotNeedUse, new Desc("この限定装備すでに取得済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipNotPlayerLevel, new Desc("部位鍛錬LvはキャラクターLvを超えられません.", string.Empty, DescType.Tips));
            // This success counterpart of BagItemUseDailyCountLimit uses the same u,u order, daily
            // cap first and remaining second.
            errorDescErrorCode_JPN.Add(ErrorCode.BagItemUseDailyCountSuccess, new Desc("使用成功、本日使用上限 {0} 回、残り {1} 回", "u,u", DescType.Tips));
         
            // Resource exchange failures name the reason after the same opening phrase: class,
            // cost, count limit, or level.
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeFailedCareer, new Desc("交換失敗.本職業は交換できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeFailedCanPay, new Desc("交換失敗.交換する財産不足です.", string.Empty, DescType.Tips));
           
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeFailedLimit, new Desc("交換失敗.回数上限です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagResourceExchangeFailedLevel, new Desc("交換失敗.レベルが足りません.", string.Empty, DescType.Tips));
          
            // Equipment evolution (進化) texts: the character level must rise, material is short,
            // gold is short, and the rank is at maximum.
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new Desc("キャラクターLvを上げてください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new Desc("装備進化素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipStarCoinNotEnougth, new Desc("装備進化金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagEquipStarMaxLevel, new Desc("装備進化が最大ランクです.", string.Empty, DescType.Tips));
            // Item target and map limits: the item works only on other players, it works only on
            // normal maps, and it does not need to be used.
            errorDescErrorCode_JPN.Add(ErrorCode.BagUseItemButErrorTarget, new Desc("使用失敗.他プレイヤーのみに使用可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagUseItemOnlyNormalMap, new Desc("通常マップでのみ使用できます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BagUseItemKvFailed, new Desc("使用する必要はありません.", string.Empty, DescType.Tips));

            // The limited outfit price changed and the player is asked to try again. The text
            // carries no price.
            errorDescErrorCode_JPN.Add(ErrorCode.FashionPriceExpire, new Desc("限定装備の価額が変動しました.もう一度お試しください.", string.Empty, DescType.Tips));

            // Growth set unlock results: unlocked and already unlocked.
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItem4GrowUpOK, new Desc("成長セット解禁成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BuyItem4GrowUpNot, new Desc("成長セット解禁済み", string.Empty, DescType.Tips));

            // The pet group, with 魔獣 in every text, covers deployed, cooldown, skill type, locked
            // skill, reset costs, and reset or replace errors.
            errorDescErrorCode_JPN.Add(ErrorCode.PetHasBattle, new Desc("魔獣出撃済み", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetHasNotCD, new Desc("魔獣冷却時間未到達", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillTypeError, new Desc("魔獣スキル種類エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillUnLock, new Desc("魔獣スキル未解禁", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillCastCoinNotEnough, new Desc("魔獣スキルリセットの金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillCastMaterialNotEnough, new Desc("魔獣スキルリセットの素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillCastError, new Desc("魔獣スキルリセットエラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillReplaceError, new Desc("魔獣スキル入替エラー", string.Empty, DescType.Tips));
            // PetNotExistError and PetMountNotExist share identical text under separate keys. The
            // evolution shortage texts name gold and material separately.
            errorDescErrorCode_JPN.Add(ErrorCode.PetNotExistError, new Desc("魔獣が存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetUpStarCoinNotEnough, new Desc("魔獣進化の金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetUpStarMaterialNotEnough, new Desc("魔獣レベルアップの素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetUpStarError, new Desc("魔獣進化エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetHasExistError, new Desc("魔獣はすでに所有しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountNotExist, new Desc("魔獣が存在しません.", string.Empty, DescType.Tips));
            // Mount state refusals: no riding in battle, the pet is sleeping, no switching in
            // battle, and evolution at maximum.
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasBattle, new Desc("戦闘状態中は魔獣に乗れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasSleep, new Desc("魔獣は休眠状態です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountNotSwitch, new Desc("戦闘状態中は、魔獣の切替ができません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetUpStarMaxLevel, new Desc("魔獣の進化が最大レベルです.", string.Empty, DescType.Tips));
            // Pet equipment enhance texts: missing, material short, and at maximum.
            errorDescErrorCode_JPN.Add(ErrorCode.PetEquipStrNotExist, new Desc("魔獣装備の強化が存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetEquipStrMaterialNotEnough, new Desc("魔獣装備強化の素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetEquipStrMaxLv, new Desc("魔獣装備強化の最大レベルです.", string.Empty, DescType.Tips));
            // The name validation texts cover a duplicate name, a forbidden character, too short
            // and too long. The length bounds are not in the text, because no slot carries them.
            errorDescErrorCode_JPN.Add(ErrorCode.PetNameIsName, new Desc("魔獣名が重複しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetNameIsNotValidate, new Desc("魔獣名に使用できない文字が含まれています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetNameLenNotEnough, new Desc("魔獣名が短すぎます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetNameLenOutMax, new Desc("魔獣名が長過ぎます.", string.Empty, DescType.Tips));
            // Show and hide state, assist battle joins and cancels, the rename material shortage,
            // and the assist cap.
            errorDescErrorCode_JPN.Add(ErrorCode.PetHasShow, new Desc("魔獣は召喚済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetHasHide, new Desc("魔獣は回収済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasNotShow, new Desc("魔獣を召喚していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasAssistBattle, new Desc("魔獣は参戦済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasCancelAssistBattle, new Desc("魔獣の参戦取り消し.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetNameMaterialNotEnough, new Desc("魔獣改名の素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetAssistBattleMax, new Desc("これ以上参戦できません.", string.Empty, DescType.Tips));
            // Rebirth (転生) and stat-up texts: rebirth material, rebirth maximum, stat material,
            // the stat-up order, and stat gold.
            errorDescErrorCode_JPN.Add(ErrorCode.PetRawMaterialNotEnough, new Desc("魔獣転生の素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetRawMaxLevel, new Desc("魔獣転生の最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetAttaMaterialNotEnough, new Desc("魔獣ステータスアップの素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetAttaNotAdd, new Desc("先に魔獣ステータスをアップしてください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetAttaCoinNotEnough, new Desc("魔獣ステータスアップの金貨不足です.", string.Empty, DescType.Tips));
            // Mount expiry and the limits on limited-time pets: already riding, expired, no
            // rebirth, and no evolution.
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasOnMount, new Desc("魔獣に騎乗しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountHasExpress, new Desc("魔獣期限切れ", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountExpressNotRaw, new Desc("限定魔獣転生不可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetMountExpressNotUpstar, new Desc("限定魔獣進化不可能", string.Empty, DescType.Tips));
            // Skill book texts: book missing, book used, skill already owned, source skill
            // missing, and a same-type skill blocking use.
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillBookNotExist, new Desc("魔獣スキル書がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillBookUseSuccess, new Desc("魔獣スキル書を使用しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillHasTargetSkill, new Desc("すでに同じスキルを持っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillSourceSkillNotExist, new Desc("交換するスキルがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetSkillTypeExist, new Desc("同種類のスキルがあるため、使用できません.", string.Empty, DescType.Tips));
            

            // Pet task texts: free refreshes used up, no more tasks, no pet allowed, task not in
            // the list, task not found, pet needed, pet busy, not finished, and accept cap.
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskFreeRefeshNumberLimit, new Desc("無料回数がなくなりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskFreeRefeshNoMoreTask, new Desc("任務がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskDontNeedPet, new Desc("この任務は魔獣を派遣できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskNotInList, new Desc("未獲得の任務です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskNotExists, new Desc("任務が存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskCheckPetList, new Desc("魔獣を派遣してください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskPetDoingTask, new Desc("魔獣が挑戦中の任務です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskNotComplete, new Desc("任務が未クリアです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PetTaskAcceptmax, new Desc("受け取り数上限です.", string.Empty, DescType.Tips));

            // Quest (クエスト) entry rules: quest level, party member level, the leader has not opened
            // it, the count limit, a prerequisite task, and a missing item.
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapLevelLimit, new Desc("クエストレベルが条件を満たしていません", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new Desc("クエストのパーティLv制限", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapLeaderNotStart, new Desc("隊長がクエストを解禁していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapCountLimit, new Desc("クエスト回数制限", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapNoTaskCond, new Desc("クエストを始める前提任務をクリアしてください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapNoItemCond, new Desc("アイテム不足です.", string.Empty, DescType.Tips));
            // Quest reset texts: not allowed inside a quest, not found, reset worked, and reset
            // failed.
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapInCopyMapReset, new Desc("クエスト中はクエストのリセットができません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapNotFound, new Desc("クエストが見つかりません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapResetSuccess, new Desc("クエストリセット成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapResetFailed, new Desc("クエストリセット失敗", string.Empty, DescType.Tips));

            // CopyMapStatusError is a fixed refusal. The progress notice after it takes two u
            // slots.
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapStatusError, new Desc("現在ステージ、クエスト挑戦ができません.", string.Empty, DescType.Tips));
            // The first slot is the total and the second the completed count. With 5 and 3 it
            // reads 全5個の進捗.3個目の進捗まで完了. after a leading space.
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapScheduleComplete, new Desc(" 全{0}個の進捗.{1}個目の進捗まで完了.", "u,u", DescType.Tips));

            // Rift (時空の亀裂) entry failures: a stage failure, not on the leader's map, already in a
            // stage, and not a rift map.
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftBitPlaneFailed, new Desc("時空の亀裂ステージ挑戦失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new Desc("隊長と同じマップにいないため、時空の亀裂挑戦に失敗しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftAlreadyBitMap, new Desc("すでにステージにいるため、他のステージに挑戦できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftNotRiftMap, new Desc("時空の亀裂のマップではありません.", string.Empty, DescType.Tips));
            // The required level is passed in with list u after a leading space, so 40 gives
            // 時空の亀裂は40レベル以上で進入可能です.
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftLevelNotEnough, new Desc(" 時空の亀裂は{0}レベル以上で進入可能です.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftYouNotLeader, new Desc("隊長ではないため時空の亀裂の解禁ができません.", string.Empty, DescType.Tips));
            // Remaining deaths go in one slot. With 2 it reads あと2回死亡で挑戦が失敗. after a leading
            // space.
            errorDescErrorCode_JPN.Add(ErrorCode.CanDieCount, new Desc(" あと{0}回死亡で挑戦が失敗.", "u", DescType.Tips));
            // Two u slots, total rifts first and repaired rifts second. With 6 and 4 it reads 亀裂合計
            // 6 個、現在 4 個修復.
            errorDescErrorCode_JPN.Add(ErrorCode.RiftCollectTips, new Desc(" 亀裂合計 {0} 個、現在 {1} 個修復", "u,u", DescType.Tips));
            // The re-entry wait in seconds fills the single slot. The two texts after it say how a
            // rift is repaired.
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftIntervalTime, new Desc(" {0}秒後に再度亀裂に進入可能.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RiftKillMonsterComplete, new Desc("時空の番人を倒すと亀裂が修復", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.RiftCollectItemComplete, new Desc("亀裂破片を採集すると亀裂が修復", string.Empty, DescType.Tips));

            // Chaos battlefield (混沌の戦場) application and timing notices. None has a slot.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDApplyAlready, new Desc("混沌の戦場に申請しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDApplySuccess, new Desc("混沌の戦場への申請成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDNotStart, new Desc("混沌の戦場イベントは未解禁です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDLevelNotEnough, new Desc("混沌の戦場の必要レベル条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDWillStart, new Desc("混沌の戦場がまもなく解禁.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDAlreadyStart, new Desc("雌雄を決する混沌の戦場が解禁!勇者たちよ、栄光を掴みとれ!", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDAlreadyEnd, new Desc("混沌の戦場の申請終了.", string.Empty, DescType.Tips));
            // Kill streak texts 1 to 3 share list s,u: player name first, streak count second.
            // With a name and 5, this reads <name> が強い!! 5 連続キル!!!.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDLXKillPlayer1, new Desc("{0} が強い!! {1} 連続キル!!!", "s,u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDLXKillPlayer2, new Desc("{0} の勢いが止まらない! {1} 連続撃破!!!", "s,u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDLXKillPlayer3, new Desc("{0} が栄光を勝ち取るのか?! {1} 連続キル達成!!!", "s,u", DescType.Tips));

            // A party ban on event maps, followed by the top-damage boss reward notice with one
            // name slot.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDMapNotTeam, new Desc("イベントマップではパーティで挑戦できません.", string.Empty, DescType.Tips));
            
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDKillBossRewardID, new Desc("{0} が魔王に一番の多くのダメージを与え、最終報酬を獲得しました!", "s", DescType.Tips));
            // The honor gained fills one u slot. The entry after it blocks entering the
            // battlefield from a quest or stage.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDGetHonorNumber, new Desc("{0} 栄誉獲得", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDEnterBattleFailed, new Desc("クエスト或いはステージから戦場へ挑戦できません.", string.Empty, DescType.Tips));
            
            // The peerage perk notice says this quest entry does not count toward the limit. It is
            // stored with the other quest entries' flag, Tips.
            errorDescErrorCode_JPN.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new Desc("爵位特典:今回のクエスト解禁は回数制限に含まれない", string.Empty, DescType.Tips));
            // The chaos battlefield closing notice and the daily honor cap have no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDBattleEnd, new Desc("混沌の戦場はまもなく終了します.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityHDBattleGetHonorMax, new Desc("本日は混沌の戦場でこれ以上の栄誉が獲得できません.", string.Empty, DescType.Tips));
            // The three slots are all u: wave number, then the count, then the second count shown
            // in parentheses. With 2, 15 and 30 it reads 第 2 波のモンスターが 15(30)を倒しました.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new Desc("第 {0} 波のモンスターが {1}({2})を倒しました.", "u,u,u", DescType.Tips));
            
            // The next attack countdown uses one u slot. Chest texts follow: already collected,
            // and a level floor given by one u slot.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityCityMonsterNextFresh, new Desc("次の攻撃は {0} 秒後.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new Desc("この宝箱は本日取得済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new Desc("Lv {0} 以下のプレイヤーは宝箱を拾えません.", "u", DescType.Tips));
            // The final boss appearance notice has no slot. The city is named in the text itself.
            errorDescErrorCode_JPN.Add(ErrorCode.ActivityCityMonsterFreshBoss, new Desc("最終BOSSが天穹城に出現", string.Empty, DescType.Tips));
            // Quest headcount cap, daily rift cap, and two continue-quest texts (leader only, and
            // failure).
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapMaxNum, new Desc("クエスト人数が上限に達しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new Desc("本日の時空の亀裂回数がなくなりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GoonCopyMap_MustBeLeader, new Desc("隊長のみクエスト継続選択が可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GoonCopyMap_Failed, new Desc("クエスト継続選択失敗.", string.Empty, DescType.Tips));
            
            // Cancelling a battlefield application can fail or succeed. King battle texts follow.
            errorDescErrorCode_JPN.Add(ErrorCode.CancelHDBattleApply_Failed, new Desc("戦場の申請キャンセル失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CancelHDBattleApply_Success, new Desc("戦場の申請キャンセル成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KingBattleNoKing, new Desc("王者がいません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KingBattleNotStart, new Desc("イベント終了!次回のイベントにご期待ください!", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KingBattleNotHaveQuota, new Desc("マップの人数がいっぱいです.しばらくお待ちください.", string.Empty, DescType.Tips));
            // Worship (参拝) texts for the king: already done today and failed. KingGiveFlowerSucc
            // and KingGiveFlowerDeny4self follow the exchange group.
            errorDescErrorCode_JPN.Add(ErrorCode.KingGiveFlowerDeny, new Desc("今日はすでに参拝しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KingGiveFlowerFail, new Desc("王者に「いいね」失敗.再度お試しください.", string.Empty, DescType.Tips));

            // Exchange event texts: count at maximum, outside the event time, a bad code, and
            // missing items.
            errorDescErrorCode_JPN.Add(ErrorCode.ActExchange_OutOfCount, new Desc("交換回数が最大です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActExchange_OutOfTime, new Desc("交換イベント時間外です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActExchange_No_Cfg, new Desc("交換コードエラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActExchange_ItemNotEnough, new Desc("必要アイテムが不足しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KingGiveFlowerSucc, new Desc("神を参拝して、神の祝福を得ました.", string.Empty, DescType.Tips));
            
            // Self-worship refusal, a ban on multiple players in single-player quests, the daily
            // earnings cap, and rescue (SOS) rules.
            errorDescErrorCode_JPN.Add(ErrorCode.KingGiveFlowerDeny4self, new Desc("自身への参拝はできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new Desc("シングルクエストは複数では挑めません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapEffectiveCountLimit, new Desc("本日はこれ以上収益を受け取れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapSOS_NotLeader, new Desc("隊長のみこの操作が可能です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapSOS_NumberLimit, new Desc("本日の救援要請回数がなくなりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapSOS_OnlyCopyMap, new Desc("クエストのみこの操作が可能です.", string.Empty, DescType.Tips));
            // The wild boss earnings cap sits among the quest rescue entries. The rescue reward
            // notices follow it.
            errorDescErrorCode_JPN.Add(ErrorCode.WildBoss_OutOfNumberLimit, new Desc("BOSSの収益回数上限です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapSOS_AgreeSOSReward, new Desc("戦友報酬を手に入れました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMapSOS_CompleteReward, new Desc("戦友特別報酬を手に入れました.", string.Empty, DescType.Tips));
            // Texts for the big god weapon quest: a needed item is missing, and sweep requires
            // clearing first.
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMap_BigGodWeapon_NeedItem, new Desc("クエストの必要アイテム不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CopyMap_BigGodWeaponCantSweep_Pass, new Desc("クエスト掃討未クリア", string.Empty, DescType.Tips));
            
            // Task (任務) failures: cap reached, missing, already taken, level, class, done, not
            // accepted, conditions not met, and accept, update or submit failures.
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_IsMax, new Desc("これ以上任務を受注できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_IsNotExit, new Desc("任務がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_IsExit, new Desc("すでに受注済みの任務です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_Level, new Desc("レベル条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_Job, new Desc("プレイヤー職業が一致しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_Completed, new Desc("クリア済み", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_NotAccept, new Desc("この任務は受注していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_NotCondition, new Desc("クリア条件を達成していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_AcceptFail, new Desc("任務受注失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_UpdateFail, new Desc("任務更新失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_SubmitFail, new Desc("任務完了失敗", string.Empty, DescType.Tips));
            // The settings save results are placed in the task group but are unrelated keys. Each
            // has a fixed text.
            errorDescErrorCode_JPN.Add(ErrorCode.SettingSaveOk, new Desc("保存成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SettingSaveError, new Desc("保存失敗", string.Empty, DescType.Tips));
            // The loop task count shortage and the cannot-accept-now refusal complete the task
            // group.
            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_LoopTaskFail, new Desc("循環任務の受注会数不足です.", string.Empty, DescType.Tips));
            

            errorDescErrorCode_JPN.Add(ErrorCode.TaskFailed_CantAcceptNow, new Desc("現在、この任務は受注できません.", string.Empty, DescType.Tips));

            // Activation code (コード) results: success, too fast, used, same batch used, expired,
            // wrong server, exception, and missing.
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Succ, new Desc("コード受取成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_TooFast, new Desc("コード入力が早すぎます", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_Used, new Desc("このコードは使用済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new Desc("同種のコードで受取済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_TimeOut, new Desc("コードの期限切れです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_ServerID, new Desc("コードは本サーバでは利用できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_Exception, new Desc("コード受取エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ActiveCode_Fail_NotExist, new Desc("コードが存在しません.", string.Empty, DescType.Tips));

            // Awaken card (覚醒カード) texts cover a class error, fragment shortages for unlock and
            // upgrade, gold for upgrade, a fragment error, maximum level, and not yet unlocked.
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenCardClass_Error, new Desc("覚醒カード職業エラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenActiveCard_Enough, new Desc("覚醒カード解禁の破片不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenUpCard_Enough, new Desc("覚醒カードレベルアップの破片不足です.", string.Empty, DescType.Tips));
            
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenUpCardCoin_Enough, new Desc("覚醒カードレベルアップの金貨不足です.", string.Empty, DescType.Tips));
            
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenUpCard_Error, new Desc("覚醒カードレベルアップの破片エラーです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenUpCard_Max, new Desc("覚醒カードが最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.AwakenCardNotActive, new Desc("覚醒カードが未解禁です.", string.Empty, DescType.Tips));

            // Sign-in results: success, already signed in, and not signed in.
            errorDescErrorCode_JPN.Add(ErrorCode.SignIn_Succ, new Desc("ログイン成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SignIn_Have_Signed, new Desc("ログイン済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.SignIn_Can_Not_Signed, new Desc("未ログインです.", string.Empty, DescType.Tips));

            // BindPhone_Selrifen_Error and BindPhone_Failed share identical text, so players
            // cannot tell the two cases apart from the message alone.
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Selrifen_Error, new Desc("新規登録失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Failed, new Desc("新規登録失敗", string.Empty, DescType.Tips));
            // Phone binding conflicts: the number is used by another account, the number does not
            // match, the role is bound, the reward is claimed, the account is not bound, and
            // binding worked.
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Number_Has_Bind, new Desc("番号が他のアカウントで登録されています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Number_Is_Different, new Desc("アカウントの番号が一致しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Role_Has_Bind, new Desc("キャラクターは登録済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Has_Get_Award, new Desc("キャラクターの報酬は受取済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Not_Bind, new Desc("アカウントは登録されていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BindPhone_Bind_Success, new Desc("登録成功", string.Empty, DescType.Tips));

            // Mall purchase results: success, full bag, diamonds, points, items, delisted, a bad
            // number, a general failure, and special diamonds.
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Succ, new Desc("購入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Bag_Full, new Desc("バッグがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Integral_Not_Enough, new Desc("得点不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Item_Not_Enough, new Desc("アイテム不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Delay, new Desc("アイテムは出品停止されました.", string.Empty, DescType.Tips));
            // The range 1 to 999 is literal text. Nothing in this method checks a quantity, so
            // changing the allowed range means editing this string as well.
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_Error_Num, new Desc("購入失敗.1-999の数字を入力してください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_failed, new Desc("購入失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new Desc("特殊ダイヤ不足です.", string.Empty, DescType.Tips));

            // Mysterious shop texts: the list expired, success with the item name in {0}, failure,
            // sold out, and refreshed.
            errorDescErrorCode_JPN.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new Desc("商品リストの期限切れです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MysteriousShop_BuySuccess, new Desc("{0} 購入成功", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MysteriousShop_BuyFailed, new Desc("購入失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MysteriousShop_NoMore, new Desc("この商品は売却済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MysteriousShop_FreshSuccess, new Desc("神秘の店をこ更新しました.", string.Empty, DescType.Tips));

            // Sparring (対戦) refusals: level, cooldown, the opponent is dead, the opponent does not
            // exist, the map is invalid, and the maps differ.
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorLv, new Desc("プレイヤーレベルが不足しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorCd, new Desc("冷却時間未到達", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorDead, new Desc("対戦プレイヤーが死亡しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorExist, new Desc("対戦プレイヤーが存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorMap, new Desc("マップでは対戦できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorMapDiff, new Desc("対戦相手と別のマップにいます.", string.Empty, DescType.Tips));
            // The next sparring texts cover a stage move that failed, a refusal, the player is
            // busy, and the target is busy.
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorEnterBitMap, new Desc("対戦ステージの移動失敗.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorRefuse, new Desc("相手が対戦を拒否", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorSelfStatus, new Desc("対戦中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorTargetStatus, new Desc("相手が対戦中", string.Empty, DescType.Tips));
            // The three match results are tagged Chat only, not Tips. Each takes two names in s,s
            // order, challenger first, so A and B read A が B への挑戦失敗. after a leading space.
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnFailure, new Desc(" {0} が {1} への挑戦失敗.", "s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnWin, new Desc(" {0} が {1} への挑戦成功.", "s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnDraw, new Desc(" {0} と {1} の対戦時間が超過.勝敗つかず.", "s,s", DescType.Chat));
            // Request sent, plus both directions of block-list refusal: the target is blocked by
            // the player, or the player is blocked by the target.
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnSendOut, new Desc("リクエストを送信しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorTargetInBlack, new Desc("相手はブロックに登録されています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnErrorSelfInBlack, new Desc("相手のブロックに登録されています.", string.Empty, DescType.Tips));
            // The kill value gained goes in one u slot. The warning that follows has no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnKillValue, new Desc("殺戮値 {0} 増加", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.BattleLearnKillBuff, new Desc("殺戮値が多いと、懲罰BUFFが増加!ご注意を!", string.Empty, DescType.Tips));

            // Treasure digging texts: too far, not a treasure map, and success.
            errorDescErrorCode_JPN.Add(ErrorCode.Treasure_Not_Right_Pos, new Desc("宝箱の位置が遠すぎます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Treasure_Not_Treasure_Map, new Desc("宝の地図ではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Treasure_Dig_Success, new Desc("トレジャー成功", string.Empty, DescType.Tips));

            // Lucky coin gift failures: not a friend, blocked, blocked by the target, already
            // given, and offline.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new Desc("プレゼント失敗.相手がフレンドではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new Desc("プレゼント失敗.ブロックに入っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Your_In_BL, new Desc("プレゼント失敗.相手のブロックに入っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Already_Give, new Desc("本日、送付済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Friend_OffLine, new Desc("送信失敗.フレンドがオフライン或いは共通サーバにいます.", string.Empty, DescType.Tips));
            // The rest of the gift results: the receiver's daily cap, success, the draw failed,
            // and blocked by the target.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new Desc("プレゼント失敗.相手の幸運コインの本日収集数がMAXです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Give_Success, new Desc("プレゼント成功.相手に幸運コインを贈りました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Is_Use_Up, new Desc("抽選失敗.", string.Empty, DescType.Tips));
            // LuckyCoin_You_Are_In_BL has the same text as LuckyCoin_Your_In_BL above. These are
            // two keys with one wording.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new Desc("プレゼント失敗.相手のブロックに入っています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new Desc("プレゼント失敗.相手にフレンド登録されていません.", string.Empty, DescType.Tips));
            // Draw and claim notices: not lucky, a coin from the friend named in {0} with list s,
            // a bonus, and already claimed.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Not_Lucky, new Desc("次回の参加をお待ちしております.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new Desc("<{0}>から幸運コインをもらいました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Lucky, new Desc("BONUS!!", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new Desc("報酬受取済み", string.Empty, DescType.Tips));
            // The unlock level, 20, appears in both texts as written. The friend variant says the
            // friend is level 20 or below.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_NotOpen, new Desc("プレゼント失敗.Lv20で解禁されます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_FriendNotOpen, new Desc("プレゼント失敗.フレンドがLv20以下です.", string.Empty, DescType.Tips));
            // The one-key gift notice says coins went to every friend online now. It has no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new Desc("現在オンラインのフレンドに幸運コインを贈りました!", string.Empty, DescType.Tips));

            // Personality (tags and impressions) limits: tag cap, empty tags, an impression
            // already given today, and impressions full.
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_MaxTags, new Desc("ラベル数上限です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Tag_Empty, new Desc("ラベルがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Today_Already_Add_Impress, new Desc("本日、このフレンドに評価を記入済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Impress_Full, new Desc("フレンドの評価がいっぱいです.", string.Empty, DescType.Tips));
            // Praise and impression results: already praised today, praised, impression added, and
            // base info added.
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Today_Already_Add_Praise, new Desc("本日このプレイヤーにはすでにいいねをつけています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Praise_Success, new Desc("いいね成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_AddImpress_Success, new Desc("評価を記入しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_AddExtenInfo_Success, new Desc("基本情を記入しました.", string.Empty, DescType.Tips));
            // Friendship direction: not on the target's list, a new impression notice with one
            // name slot, and the target not on the player's list.
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new Desc("このプレイヤーにフレンド登録されていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Gain_New_Impression, new Desc("<{0}>新しい評価が記入されました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Not_Friend, new Desc("このプレイヤーをフレンド登録していません.", string.Empty, DescType.Tips));
            // Report texts: reported, and once per player per day. The impression-empty prompt
            // follows.
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Report_Success, new Desc("通報しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Today_Already_Reported, new Desc("同じプレイヤーの通報は1日1回のみです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Personality_Impression_Empty, new Desc("評価を記入してください.", string.Empty, DescType.Tips));

            // Legion quest (軍団クエスト) notices: opened, closed, not open, open failed, enter failed,
            // leader only, cooldown, and already open.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Open, new Desc("軍団クエスト解禁!", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Close, new Desc("軍団クエスト終了", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Not_Open, new Desc("軍団クエスト未解禁", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Active_Failed, new Desc("軍団クエスト解禁失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Enter_Failed, new Desc("軍団クエスト挑戦失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_GuildLevel_limited, new Desc("軍団長のみ軍団チームクエストの解禁が可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_CD, new Desc("軍団チームクエスト冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildCopy_Already_Active, new Desc("軍団クエスト解禁中は再度解禁ができません.", string.Empty, DescType.Tips));

            // The recharge (diamond purchase) check failure puts the order number in {0} with list
            // s.
            errorDescErrorCode_JPN.Add(ErrorCode.RechargeCheckFailCode, new Desc("ダイヤ購入認証操作エラー、注文番号{0}", "s", DescType.Tips));
            // Two slots in s,s order, error first and order number second. With E1 and 123 it
            // reads ダイヤ購入状態認証:エラー【E1】、注文番号123.
            errorDescErrorCode_JPN.Add(ErrorCode.RechargeCheckCode, new Desc("ダイヤ購入状態認証:エラー【{0}】、注文番号{1}", "s,s", DescType.Tips));
            // The same s,s order as the check entry above: error text in {0} inside 【】, order
            // number in {1}.
            errorDescErrorCode_JPN.Add(ErrorCode.RechargeDealCode, new Desc("ダイヤ購入処理:エラー【{0}】、注文番号{1}", "s,s", DescType.Tips));

            // Achievement texts (missing, not complete) and peerage texts (level too low, reward
            // claimed).
            errorDescErrorCode_JPN.Add(ErrorCode.AchieveErrorNotExist, new Desc("実績がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.AchieveErrorNotComplete, new Desc("条件を満たしていません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.VipLevelLimit, new Desc("爵位レベル不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.VipRewardHaveGet, new Desc("この特典は受取済みです.", string.Empty, DescType.Tips));

            // Rank reward claims: nothing to claim, a failure, a cooldown, and success.
            errorDescErrorCode_JPN.Add(ErrorCode.GetRankRewardFailedNotItem, new Desc("受取失敗.受取可能な報酬がありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GetRankRewardFailed, new Desc("受取失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GetRankRewardFailedCDTime, new Desc("受取冷却時間中.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GetRankRewardSuccess, new Desc("報酬を受取ました.", string.Empty, DescType.Tips));

            // Soul bond team (魂の絆) texts: create success and failure, kick failure, an unknown
            // exit error, and exit or disband pairs.
            errorDescErrorCode_JPN.Add(ErrorCode.CreateCompanionSuccess, new Desc("魂の絆チーム設立成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CreateCompanionFailed, new Desc("魂の絆チーム設立失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KickCompanionMemberFailed, new Desc("メンバー追放失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ExitCompanionUnKnowError, new Desc("魂の絆脱退時、未知のエラー", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ExitCompanionSuccess, new Desc("魂の絆チーム脱退成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ExitCompanionFailed, new Desc("魂の絆チーム脱退失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ExitAllCompanionSuccess, new Desc("魂の絆チーム解散成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.ExitAllCompanionFailed, new Desc("魂の絆チーム解散失敗", string.Empty, DescType.Tips));

            // The invite and response texts each take one name in {0} with list s: already in a
            // bond, considering, accepted, and refused.
            errorDescErrorCode_JPN.Add(ErrorCode.InviteFriendFailed, new Desc("{0}は魂の絆に加入済みです.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new Desc("{0}がチーム加入検討中", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TargetAgreeYouInvite, new Desc("{0}がチーム招待に同意", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TargetRefuseYouInvite, new Desc("{0}がチーム招待を拒否", "s", DescType.Tips));

            // Join results and team-end notices: joined, failed, the team disbanded, and the
            // player was kicked.
            errorDescErrorCode_JPN.Add(ErrorCode.JoinCompanionSuccess, new Desc("加入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.JoinCompanionFailed, new Desc("加入失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.JSCompanionTips, new Desc("魂の絆チームは解散しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.YouBeExitCompanion, new Desc("魂の絆チームから追放されました.", string.Empty, DescType.Tips));

            // Soul bond quest entry rules: not a member, not enough members, a member outside the
            // bond, the leader mismatch, and party only.
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCopyMapNotMember, new Desc("魂の絆のチームメンバーではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new Desc("パーティメンバー数を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCopyMapNotMemberOne, new Desc("パーティメンバーが魂の絆のメンバーではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCopyMapNotLeader, new Desc("パーティ隊長が魂の絆の隊長ではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCopyMapInTeam, new Desc("パーティでのみ魂の絆クエストに参加可能.", string.Empty, DescType.Tips));

            // Invite refusals: the friend is offline or on the shared server, the player is
            // blocked, or no team exists. A named join failure uses one s slot.
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionInivteFriendOffline, new Desc("フレンドがオフライン或いは共通サーバにいます.申請失敗.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionInivteFriendInBlack, new Desc("相手のブロックに登録されています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionInivteFriendSelfState, new Desc("魂の絆チームを設立していません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Target_JoinCompanionFailed, new Desc("{0}の魂の絆チーム加入失敗", "s", DescType.Tips));
            // Two slots, s,u: the player name first and the level second, written back to back.
            // With a name and 30 it reads <name>Lv30不足です., with no space between the name and Lv.
            errorDescErrorCode_JPN.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new Desc("{0}Lv{1}不足です.魂の絆チームに加入できません.", "s,u", DescType.Tips));

            // Summon travel replies: the target is offline, coming (name in {0}), or busy (name in
            // {0}). The last entry confirms a request was sent.
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionToFriend, new Desc("転送失敗.相手がオフラインか共通サーバにいます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionIscomming, new Desc("{0} がリクエストを受け取り.現在移動中.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionIsNotcomming, new Desc("{0} が作業中のため参加不可.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionInvited, new Desc("魂の絆メンバーに救援を送信しました", string.Empty, DescType.Tips));


            // Normal-map rules for summoning and travel, each in its own key. Only the last one,
            // CompanionCantCommingFromNotNormalMap, names a player, through {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCantInviteNotNormalMap, new Desc("通常マップ以外では召喚できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new Desc("目的地が通常マップではないため入れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new Desc("通常マップにいないため、転送できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new Desc("{0}が通常マップにいないため参加不可.", "s", DescType.Tips));

            // PK mode refusals: a neutral map, an event map, and night protection. None has a
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.KillModePeaceMap, new Desc("中立マップでは戦闘できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KillModeActivityMap, new Desc("イベントマップでは戦闘できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.KillModeNightProtect, new Desc("夜間保護状態では戦闘できません.", string.Empty, DescType.Tips));

            // Talent (天賦) texts: maximum level, not enough experience, PK needs maximum level, and
            // upgrade success and failure.
            errorDescErrorCode_JPN.Add(ErrorCode.TalentLevelMax, new Desc("天賦が最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TalentNeedExpNotEnough, new Desc("天賦レベルアップの経験値不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TalentLevelIsNotMax, new Desc("最大レベルで天賦PK状態がアップできます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TalentLevelUpSuccess, new Desc("天賦レベルアップ成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.TalentLevelUpFailed, new Desc("天賦レベルアップ失敗", string.Empty, DescType.Tips));

            // The five free bag slots needed are written as a literal in the text, not as a slot.
            // WarriorTrialBagIsAmostFullGeneral at the end of the group covers the general case.
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialBagIsAmostFull, new Desc("バッグの枠が5つ足りません.", string.Empty, DescType.Tips));
            // Trial results: no more sweeps, success, death, timeout, peak reached, sweep results,
            // failure, and level.
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new Desc("これ以上掃討できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialSuccess, new Desc("挑戦成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialPlayerDead, new Desc("挑戦失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialTimeOut, new Desc("挑戦時間切れ、挑戦失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialMaxMission, new Desc("すでに極めました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialSweepSuccess, new Desc("掃討成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialSweepFailed, new Desc("掃討失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialFailed, new Desc("挑戦失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialLevelLimited, new Desc("レベル不足", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.WarriorTrialBagIsAmostFullGeneral, new Desc("装備とアイテムバッグの空きがありません.", string.Empty, DescType.Tips));



            // Ladder 1v1 (競技場) texts: no first place on a counter, a challenge sent (target in
            // {0}), being challenged, the target busy, and daily challenge and worship caps.
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new Desc("反撃時に首位はとれません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new Desc("{0} への挑戦成功.戦闘までしばらくお待ちください.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new Desc("他プレイヤーからの挑戦を受けています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new Desc("挑戦失敗.相手が戦闘中です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new Desc("本日の挑戦回数がなくなりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new Desc("本日の参拝回数がなくなりました.", string.Empty, DescType.Tips));
            // Two slots, s,u: the worshipped player first and the merit gained second. With a name
            // and 50 it reads <name> を参拝.獲得功績: 50.
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_WorShipSuccess, new Desc("{0} を参拝.獲得功績: {1}", "s,u", DescType.Tips));
            // Worship failure names the target in {0}. The countdown puts the seconds first with
            // list u, and the worship notice names the worshipper.
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_WorShipFailed, new Desc("{0} 参拝失敗", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new Desc("{0} 秒後戦闘開始", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_WorShip_To_You, new Desc("{0} が競技場であなたに参拝しました.", "s", DescType.Tips));
            // Self-worship is refused with a fixed text. A similar refusal for the king
            // (KingGiveFlowerDeny4self) sits in the exchange area.
            errorDescErrorCode_JPN.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new Desc("自身には参拝できません.", string.Empty, DescType.Tips));

            // God weapon (神器) texts: unlock results and its item shortage, already unlocked,
            // level-up results and cost, locked, skill level-up results and cost, and the two
            // maximum levels.
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Unlock_Success, new Desc("神器解禁成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Unlock_failed, new Desc("神器解禁失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new Desc("神器解禁の必要アイテム不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Already_Unlock, new Desc("神器は解禁されています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_LevelUp_Success, new Desc("神器レベルアップ成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_LevelUp_Failed, new Desc("神器レベルアップ失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new Desc("神器レベルアップの素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Is_Lock, new Desc("神器は未解禁です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new Desc("神器スキルレベルアップ成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new Desc("神器スキルレベルアップ失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new Desc("神器スキルレベルアップの素材不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new Desc("神器Lvが最大レベルです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GodWeapon_Skill_Level_Max, new Desc("神器スキルレベルが最大レベルです.", string.Empty, DescType.Tips));

            // Escort (護送) rules: team only, not enough passes, the daily cap, already in solo
            // escort, already in team escort, and an unknown failure.
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_EnterNeedTeam, new Desc("チーム護送はパーティで参加可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_NoEnoughItem, new Desc("護送証不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_NoEnoughDaily, new Desc("本日はこれ以上護送できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_Already_Solo_Escort, new Desc("個人護送に参加済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_Already_Team_Escort, new Desc("チーム護送に参加済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_UnKnow_Error, new Desc("護送参加失敗", string.Empty, DescType.Tips));
            // Escort map and robbery state: full escort, a map being set up, the event not
            // started, an application waiting, an escort already done, full robbery, and no
            // robbery pass.
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_HaveMorePlayer_Team, new Desc("護送人数がいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_Wait_alloc_escortmap, new Desc("護送マップ設定中.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_activity_nostart, new Desc("護送イベント未解禁", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new Desc("申請成功.しばらくお待ちください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_request_rob_failed, new Desc("この護送任務はクリア済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new Desc("強奪人数がいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_NoEnoughRobItem, new Desc("強奪証不足です.", string.Empty, DescType.Tips));
            // The leader-wait notice is fixed. The level text puts the required level in one u
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new Desc("隊長のチーム護送解禁までお待ち下さい.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_EnterLevelLimit, new Desc("Lv {0} 不足です.", "u", DescType.Tips));
            // Escort_NoEnoughRobItemWaitLeaveMap repeats the robbery pass text of
            // Escort_NoEnoughRobItem exactly under a second key.
            errorDescErrorCode_JPN.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new Desc("強奪証不足です.", string.Empty, DescType.Tips));

            // Pet expedition (遠征) texts: no pet, diamonds, not open, no pet set, stamina, a
            // duplicate pet, no pet set again, the ticket buy count, and diamonds again.
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Exist, new Desc("遠征魔獣がいません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Enough_Diamond, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Open, new Desc("遠征クエスト未解禁", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Battle, new Desc("遠征クエストの魔獣が未設定", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Phys, new Desc("遠征クエストの体力不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Repeat, new Desc("遠征クエストの魔獣が重複しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_BattleMonster, new Desc("遠征クエストの魔獣が未設定.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Purc_Num, new Desc("遠征券の購入回数不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Purc_Diamond, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));
            // Sweep rules: the stage must be cleared, three stars (☆) are needed as literal text,
            // and a sweep count limit applies. Star shortage blocks rewards, and a ticket purchase
            // can succeed.
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Sweep_Pass, new Desc("未クリアのため掃討できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Sweep_Score, new Desc("3☆クリアで掃討できます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Sweep_Num, new Desc("遠征クエストの掃討回数不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Not_Star, new Desc("遠征クエストの☆数不足のため報酬受取できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvePet_Purc_Succ, new Desc("遠征券購入成功", string.Empty, DescType.Tips));

            // Bandit (盗賊団) notices: the number left on the map in one u slot, all defeated, and
            // the leader defeated.
            errorDescErrorCode_JPN.Add(ErrorCode.Goblin_LeftNum, new Desc("現在のマップ、盗賊団残り{0}!!", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Goblin_AllDead, new Desc("盗賊団は全て討伐されました!", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Goblin_BossDead, new Desc("盗賊団首領は討伐されました!", string.Empty, DescType.Tips));

            // Lottery (占い) texts: conditions not met, nothing won, and success with the item name
            // in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryStarCardCondition, new Desc("条件を満たしていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotterySuccessButNoItem, new Desc("残念!今回は何も獲得できませんでした.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotterySuccessGetItem, new Desc("占い成功、{0} を獲得.", "s", DescType.Tips));

            // The lottery currency gains each put the amount in one u slot, for special gold and
            // special diamonds.
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryGetGold, new Desc("{0} 特殊金貨を獲得.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryGetDiamond, new Desc("{0} 特殊ダイヤを獲得.", "u", DescType.Tips));

            // Darkness land (暗黒の地) queue texts: an entry wait, matching in progress, and a joined
            // floor number in {0} with list u.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_EnterCDTime, new Desc("暗黒の地挑戦待機中.しばらくお待ちください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_WaitAllocInQuenen, new Desc("マッチング完了までしばらくお待ちください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_JoinSuccess, new Desc("第{0}層リスト加入成功.しばらくお待ちください", "u", DescType.Tips));
            // Darkness limits and errors: top floor, a floor number in {0}, boss not dead, and the
            // unknown system error, which sits here between the Darkness entries.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_MaxFloor, new Desc("暗黒の地の最大層です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_TargetMapError, new Desc("現在第{0}層のみ挑戦可能", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_BOSSNotDead, new Desc("この層のBOSS撃破で次の層に移動可能", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.System_Error_Unknow, new Desc("システムエラー", string.Empty, DescType.Tips));
            // The open days are literal text. The level shortage puts the level first with list u,
            // then the currency cap and a full queue.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_ActivityNoStart, new Desc("勢力イベント毎週火曜、木曜、土曜解禁.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_PlayerLevel_Low, new Desc("{0} レベル不足です.暗黒の地に挑戦できません.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_AddPebble_AddMax, new Desc("本日の暗黒コイン上限です.これ以上増加しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new Desc("人数がいっぱいです.マッチングまでしばらくお待ちください.", string.Empty, DescType.Tips));
            // Two u slots: the floor first and the queue position second. With 3 and 12 it reads
            // 現在、第3層の順番待ちリスト第12位です.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Quenen_Sort_MC, new Desc("現在、第{0}層の順番待ちリスト第{1}位です.", "u,u", DescType.Tips));
            // Item and floor rules: the item works only in the darkness land, and the player is
            // already on the floor given in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Not_UseItem, new Desc("このアイテムは暗黒の地のみ使用可能です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Already_In_Floor, new Desc("第{0}層にいます.", "u", DescType.Tips));
            // A boss blocks transfer from the floor given in {0}. A fixed reminder follows.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new Desc("第{0}層のBOSSに転送が阻止されました.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Need_Kill_BOSS, new Desc("本階層BOSSを倒すと転送可能.", string.Empty, DescType.Tips));
            // Camp (勢力) choice: choose, already chosen, and joined, with the camp name in {0} and
            // list s.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_SelectCamp, new Desc("勢力を選択", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_SelectCampED, new Desc("勢力は選択済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_JoinCamp, new Desc("{0}加入成功.", "s", DescType.Tips));
            // The elite kill cap text is fixed. The progress text uses u,u, kills first and cap
            // second, so 8 and 20 read 本日、8体の精鋭を撃破、上限20体.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_KillMonsterMax, new Desc("本日、精鋭モンスターの撃破が上限になりました.暗黒コインは入手できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_KillMonsterNow, new Desc("本日、{0}体の精鋭を撃破、上限{1}体", "u,u", DescType.Tips));
            // Elites left on the map use one u slot. The reward text uses u,u, base first and
            // special second.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_CurMapMonsterNumber, new Desc("現在のマップ残り{0}体の精鋭モンスター", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_PointReward, new Desc("戦績基礎報酬{0}(特殊{1})", "u,u", DescType.Tips));

            // Reusing a scroll for the same floor is refused with a fixed text.
            errorDescErrorCode_JPN.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new Desc("同じ階層の巻物を重複して使用できません.", string.Empty, DescType.Tips));

            // Lottery counters are split into gold (normal) and diamond (fate) variants, each with
            // a daily cap, a free-use cooldown, and a free-count cap.
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryGoldLimitCount, new Desc("本日はこれ以上普通占いができません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryGoldFreeRstTime, new Desc("普通占い冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryGoldFreeLimitCount, new Desc("本日の普通占い回数がなくなりました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryDiamondLimitCount, new Desc("本日はこれ以上運命占いができません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryDiamondFreeRstTime, new Desc("無料運命占い冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryDiamondFreeLimitCount, new Desc("本日の運命占い回数がなくなりました.", string.Empty, DescType.Tips));

            // Pet PvP territory (領地) texts: raid order purchase cap, diamonds, gold, purchase
            // success, no pet chosen, and no raid order.
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Reel_Max, new Desc("略奪令はこれ以上購入できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Not_Enough_Coin, new Desc("金貨不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new Desc("略奪令購入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_No_Battle_Pet, new Desc("出陣する魔獣を選択", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_No_Reel, new Desc("略奪令不足です.", string.Empty, DescType.Tips));
            // Territory state: changed (the player is told to refresh), a duplicate pet, no pet,
            // the pet already holding land, and no territory.
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_City_Occupy, new Desc("領地に変化が生じました.右上の更新ボタンを押してください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_Repeat, new Desc("魔獣の出陣が重複しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_Exist, new Desc("魔獣が存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_Occupy, new Desc("魔獣はすでに他の領地を占領しています.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_Not_City, new Desc("領地が存在しません.", string.Empty, DescType.Tips));
            // The protection time left goes in one u slot. The open hours that follow are written
            // into the text, not passed in.
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_Proc_Time, new Desc("領地は保護中です.{0}秒後、保護が解除されます.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_No_Open, new Desc("イベントは毎日10:00-22:00に開催", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.PvpPet_Have_MySelf, new Desc("この領地は占領済みです.", string.Empty, DescType.Tips));

            // Legion war bidding (入札) rules: vice leader or above, not on the list, and a bid that
            // succeeded with the current bid in one u slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_OnlyVicLeader, new Desc("副団長以上の職位で入札に参加可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_YourGuildNotIn, new Desc("軍団は入札リスト上にありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_CHUJIASuccess, new Desc("入札成功.現在の入札 {0}", "u", DescType.Tips));
            // Bid failures: not enough supplies, one bid only, and a required amount given in one
            // u slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_CHUJIAFailed, new Desc("物資不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildOneZG, new Desc("入札は1件のみ可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_JingJiaFailed, new Desc("入札必要軍団物資 {0}", "u", DescType.Tips));
            // A plain bid success and a replacing bid that names the displaced legion in {0}. The
            // list-full text follows.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_JingJiaSuccess, new Desc("入札成功.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new Desc("入札成功.{0} 軍団と入れ変わりました.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_JingJiaKengMore, new Desc("入札リストがいっぱいです.", string.Empty, DescType.Tips));
            // War entry rules: legions only, out of time, elite rank or above, and not on the
            // match list.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_OnlyGuildJoin, new Desc("軍団のみ軍団戦争に参加可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_NotInTime, new Desc("入札時間ではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new Desc("軍団精鋭以上の職位で軍団戦争に参加可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_NotStartBattle, new Desc("軍団が対戦リストにありません.", string.Empty, DescType.Tips));
            // Cannon texts name the cannon in {0} with list s, for both the wait and the success.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_CannonInCD, new Desc("{0} は現在待機中です.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_UseCannonSuccess, new Desc("{0} 使用成功!", "s", DescType.Tips));
            // Legion skill research and study: rank, failure, level, supplies, success, study
            // results, fame, contribution, and not yet researched.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new Desc("副団長以上の職位でスキル研究が可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildSearchFailed, new Desc("軍団スキル研究失敗.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildLevelNot, new Desc("軍団レベル不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildResNot, new Desc("軍団物資不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildSearchSuccess, new Desc("軍団スキル研究成功.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new Desc("軍団スキル習得成功.低級スキル効果を入れ替え.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new Desc("軍団スキル習得失敗.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_PrestigeNotEnough, new Desc("名声不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_SelfGuildResEnough, new Desc("軍団貢献不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new Desc("現在のレベルスキルは未研究です.", string.Empty, DescType.Tips));
            // Legion perk (特典) texts: buy and claim results, already bought, not bought today, and
            // already claimed.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new Desc("軍団特典購入失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new Desc("軍団特典購入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new Desc("軍団特典受け取り失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new Desc("軍団特典受け取り成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new Desc("この特典はすでに購入済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new Desc("この特典は本日未購入です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new Desc("本日、この特典は受取済みです.", string.Empty, DescType.Tips));

            // The legion camp capacity text is fixed. The location notice is tagged Chat and takes
            // the camp owner in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new Desc("その軍団駐屯地は人数がいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuildHome_PlayerEnter, new Desc("現在<{0}>の軍団駐屯地に所属", "s", DescType.Chat));

            // Cross-server battle texts: full, not open, entry failed, busy, leave chests for
            // others, and closed.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_CurMaxMapLine, new Desc("共通サーバ戦場が満員です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_AcHasNotOpen, new Desc("イベント未開催", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_EnterFailed, new Desc("サーバ間戦場移動失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_AllocLineBusy, new Desc("しばらくお待ち下さい.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_AlreadyCollect, new Desc("他のプレイヤーのためにも宝箱を残してあげてください.", string.Empty, DescType.Tips));
            // War merit gained goes in one u slot after a full-width colon.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_AddRecord, new Desc("獲得戦功:{0}", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosBattle_AlreadyClose, new Desc("共通サーバーが閉じました.", string.Empty, DescType.Tips));

            // Cross-server arena room texts: no members, not the leader, not ready, no room,
            // offline, in an event, playing, full, refused, and not in a room.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaTeamNull, new Desc("現在パーティにメンバーはいません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaNotHeader, new Desc("あなたは隊長ではありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaNotReady, new Desc("メンバーが揃っていません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaHourseNull, new Desc("ルームが存在しません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaPlayerNotOnline, new Desc("オフライン", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaPlayerActiveing, new Desc("イベントに参加中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaAlreadyStart, new Desc("ルームでプレイ中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaAlreadyFull, new Desc("ルームがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaRefuse, new Desc("参加を拒否されました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaReadyFail, new Desc("ルーム参加してません.", string.Empty, DescType.Tips));
            // CrosArenaKickFail repeats the not-the-leader text of CrosArenaNotHeader under a
            // separate key.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaKickFail, new Desc("あなたは隊長ではありません.", string.Empty, DescType.Tips));
            // Matching texts: own-side timeout, opponent timeout, entry failed, already in a room,
            // invite sent, started, in arena, matching, and not matching.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaMatchMateTimeOut, new Desc("メンバーマッチング超過", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new Desc("相手のマッチング超過", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaEnterFailed, new Desc("入場失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaAlreadyExist, new Desc("ルーム内参加済み", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaJoinSucc, new Desc("招待を送信しました", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaAlreadyMatch, new Desc("マッチング開始", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaAlreadyGame, new Desc("サーバ間競技場に参加中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaMatchIng, new Desc("マッチング中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaHasNoMatch, new Desc("マッチングしてません", string.Empty, DescType.Tips));
            // Arena extras: cannon cooldown, retry, closed, and invite level. The buff pickup
            // names the buff in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaHasCd, new Desc("大砲冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaHasFull, new Desc("再度お試しください.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaHasClose, new Desc("サーバ間競技場は終了しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaLevelNotEnougth, new Desc("招待レベル不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosArenaGatherBuff, new Desc("{0} BUFFを獲得", "s", DescType.Tips));

            // Misc texts with no slot cover sign-in check, diamonds, and the cumulative login
            // reward (none, not enough logins, already claimed).
            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysHasNotSign, new Desc("チェック済み", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysHasNotCoin, new Desc("ダイヤ不足", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysHasNotExist, new Desc("累計ログイン報酬なし", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysHasNotEougth, new Desc("累計ログイン回数不足", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysHasGetReward, new Desc("累計ログイン報酬受取済み", string.Empty, DescType.Tips));

            // The online reward texts are fixed: already claimed, and not enough time.
            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysOnlineHasGetReward, new Desc("オンライン報酬受取済み", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.MiscSysOnlineNotEnough, new Desc("時間未達成、受け取れません", string.Empty, DescType.Tips));

            // The level reward texts are fixed: level too low, and already claimed.
            errorDescErrorCode_JPN.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new Desc("レベル不足のため受け取れません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.PlayerLevelRewardHadReward, new Desc("当報酬受取済み", string.Empty, DescType.Tips));

            // The angel investment (天使の投資) texts are fixed: event over, already bought, not
            // bought, claimed today, and payouts finished.
            errorDescErrorCode_JPN.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new Desc("天使の投資イベントは終了しました", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.AngelInvestmentBuy_Exist, new Desc("購入済み", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.AngelInvestmentGet_NotExist, new Desc("未購入", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.AngelInvestmentGet_NextDay, new Desc("本日の投資は受取済みです.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new Desc("当投資の受取は終了", string.Empty, DescType.Tips));

            // The seven-day mission texts are fixed: not complete, and finished.
            errorDescErrorCode_JPN.Add(ErrorCode.SevenDayMission_NotCompletion, new Desc("任務が完了していません", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.SevenDayMission_IsFinish, new Desc("任務終了", string.Empty, DescType.Tips));

            // Two slots, s,u: a name first and a rank second. With a name and 4 it reads
            // <name>の第4位.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Quenen_Sort_MC, new Desc("{0}の第{1}位", "s,u", DescType.Tips));

            // The expedition queue texts mirror the darkness queue. The join notice uses u and the
            // full notice uses s, one letter each for one slot.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_WaitAllocInQuenen, new Desc("マッチング完了までしばらくお待ちください.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_JoinSuccess, new Desc("{0}リスト加入成功.しばらくお待ちください.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_NextPlayerMore_Wait, new Desc("{0}人数がいっぱいです.マッチングまでしばらくお待ちください.", "s", DescType.Tips));
            // Kill and assist scores use s,u, target name first and points second. Each
            // six-hex-digit tag has a matching [-], three pairs in total, which must stay
            // balanced.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Kill_Score, new Desc("[ffffff][00ff00]{0}[-]を撃破.[00ff00]{1}[-]得点[-]を獲得.", "s,u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Assist_Kill_Score, new Desc("[ffffff][00ff00]{0}[-]を協力撃破.[00ff00]{1}[-]得点[-]を獲得.", "s,u", DescType.Tips));


            // The point score text uses the same s,u order and the same three tag pairs as the
            // kill texts above.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Point_Score, new Desc("[ffffff][00ff00]{0}[-]の結果、[00ff00]{1}[-]得点[-]を獲得.", "s,u", DescType.Tips));
            // This is the only entry whose whole list is f. With 1.5 it reads
            // [ffffff]得点の獲得量×[ff0000]1.5倍[-][-], where the two [-] close the two tags in reverse
            // order.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Score_Rate, new Desc("[ffffff]得点の獲得量×[ff0000]{0}倍[-][-]", "f", DescType.Tips));
            // The rally notice has no slot. The go-to notice names the destination in {0}. Each
            // holds two tag pairs.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_FllowMe, new Desc("[ffffff]マップにいるメンバーに[00ff00]集合[-]通知を送りました.[-]", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_GotoPoint, new Desc("[ffffff]マップにいるメンバーに[00ff00]{0}[-]への進出通知を送りました.[-]", "s", DescType.Tips));
            // Occupation notices: s,s (player, point) and s,s,s (legion, player, point). The tag
            // pair count matches the opening tags in each string.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_PlayerOwnPoint, new Desc("[ffffff][00ff00]{0}[-]が[00ff00]{1}[-][-]を占領.", "s,s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_GuildPlayerOwnPoint, new Desc("[ffffff][00ff00]{0}[-]の[ff0000]{1}[-]が[00ff00]{2}[-][-]を占領.", "s,s,s", DescType.Tips));
            // The bomb notice names the holder in {0} and has four tag pairs. The red tag wraps
            // only the bomb word.
            errorDescErrorCode_JPN.Add(ErrorCode.GuilExpedition_Playergetbuff, new Desc("[ffffff][00ff00]{0}[-]が[ff0000]爆弾[-]を入手.死亡すると[00ff00]自爆[-]するぞ![-]", "s", DescType.Tips));

            // The diamond shortage for the tower lottery reuses the common diamond text under its
            // own key.
            errorDescErrorCode_JPN.Add(ErrorCode.LotteryForTower_NotEnoughMoney, new Desc("ダイヤ不足です.", string.Empty, DescType.Tips));

            // Marriage divorce (B) texts: waiting for confirmation, the partner cannot receive the
            // request, offline, refused, and too soon. The too-soon text puts the hours in one u
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Lock, new Desc("離婚情報確認待ち", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Map, new Desc("相手が離婚申請を受け取れません.再度お試しください.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Online, new Desc("相手がオフラインのため、離婚申請できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Refuse, new Desc("相手が離婚を拒否しました.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_TimeOnLess, new Desc("結婚後、{0}時間は離婚できません.", "u", DescType.Tips));

            // Divorce timeout and not married. The forced divorce cost in diamonds fills one u
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Timeout, new Desc("相手が離婚申請を確認していません.再度お試しください.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_B_Unmarried, new Desc("結婚していません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_BQ_Coin, new Desc("強制離婚は{0}ダイヤが必要です.", "u", DescType.Tips));

            // Booking cancel (C) texts: no booking, and the minutes before the wedding in one u
            // slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_C_NotFind, new Desc("予約していません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_C_TimeAdvanced, new Desc("結婚式{0}分前までに予約キャンセルしてください.", "u", DescType.Tips));

            // Wedding booking (E) texts: the diamond cost in {0}, same-gender refusal, and the
            // level limit in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Coin, new Desc("結婚式は{0}ダイヤで予約できます.", "u", DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Gender, new Desc("今のところ同性同士では結婚できません", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Level, new Desc("結婚式予約、レベル制限{0}", "u", DescType.Tips));

            // The booking handshake: waiting on the partner, the partner is not nearby, offline,
            // or refused, and already married.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Lock, new Desc("相手に予約を確認しています.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Map, new Desc("相手が付近にいないため、予約できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Online, new Desc("相手がオフラインのため、予約できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Refuse, new Desc("相手が結婚式を拒否しました.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Single, new Desc("結婚済みの場合、再度結婚できません.", string.Empty, DescType.Tips));

            // Booking team rules: leader only, exactly two in the party, the minutes-before window
            // in one u slot, not bookable now, and a timeout.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_TeamLeader, new Desc("隊長の場合のみ、結婚式の予約ができます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_TeamMemberCount, new Desc("パーティは2人の時のみ、結婚式予約ができます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_TimeAdvanced, new Desc("結婚式{0}分前に予約できます.", "u", DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_TimeFree, new Desc("今は予約できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_E_Timeout, new Desc("時間内に相手が同意しませんでした.", string.Empty, DescType.Tips));

            // Ring (I) texts: ring at maximum, and not married.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_I_LevelMax, new Desc("指輪は最大Lvのため経験値は獲得できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_I_Unmarried, new Desc("結婚していないため、このアイテムは予約できません.", string.Empty, DescType.Tips));

            // Marriage (M) texts: Marriage_M_Gender repeats Marriage_E_Gender's text exactly, and
            // the level limit goes in one u slot.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Gender, new Desc("今のところ同性同士では結婚できません", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Level, new Desc("結婚、レベル制限{0}", "u", DescType.Tips));

            // The marriage handshake mirrors the booking one: waiting, not nearby, offline, a
            // two-person party needed, refused, already married, and timeout.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Lock, new Desc("相手に結婚を確認しています.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Map, new Desc("相手が付近にいないため、結婚できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Online, new Desc("相手がオフラインのため、結婚できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_NeedE, new Desc("パーティは2人の時のみ、結婚ができます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Refuse, new Desc("相手が同意しませんでした.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Single, new Desc("結婚済みの場合、再度結婚できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Timeout, new Desc("時間内に相手が同意しませんでした.", string.Empty, DescType.Tips));

            // Partner teleport (T) texts: the cooldown seconds in one u slot, offline, and
            // location refusals. The two self texts share one wording, and so do the two target
            // texts.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_CD, new Desc("時転送機能の冷却時間残り{0}秒", "u", DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_Offline, new Desc("相手がオフラインのため転送できません.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_SelfInGroup, new Desc("転送できない場所にいます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_SelfInInvalidMap, new Desc("転送できない場所にいます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_TargetInGroup, new Desc("相手が転送できない場所にいます.", string.Empty, DescType.Tips));

            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_TargetInInvalidMap, new Desc("相手が転送できない場所にいます.", string.Empty, DescType.Tips));

            // Teleport refused when not married.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_T_Unmarried, new Desc("結婚していないため、転送できません.", string.Empty, DescType.Tips));

            // Wedding hall (WS) candy and flower pairs: each has a cooldown seconds text and a
            // diamond cost text, one u slot each.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_CandyCD, new Desc("アメの冷却時間残り{0}秒", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_CandyCoin, new Desc("{0}ダイヤでアメを送付", "u", DescType.Tips));
            // Hall access: closed, normal maps only, the invite cooldown in one u slot, invites
            // before the start, friends only, and full.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_Close, new Desc("結婚式場未解禁", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_FlowerCD, new Desc("鮮花の冷却時間残り{0}秒", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_FlowerCoin, new Desc("{0}ダイヤで鮮花を送付", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_FromInvalidMap, new Desc("通常マップからのみ結婚式場に入れます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_InviteCD, new Desc("招待機能の冷却時間残り{0}秒", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_InviteNotTime, new Desc("結婚式が始まっていないため、招待状は送れません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_NotFriendCountMax, new Desc("フレンドのみ入場可能.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_PlayerCountMax, new Desc("人数がいっぱいです.", string.Empty, DescType.Tips));
            // The not-owner marriage refusal, an invalid source map, already inside, a full bag
            // for candy, and out of candy or flowers with the diamond cost in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_NotOwner, new Desc("結婚式が始まっていないため、結婚申請できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_InvalidFrom, new Desc("通常のマップではないため、結婚式場に転送できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_AlreadyIn, new Desc("結婚式場にいます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_CannotGetCandy, new Desc("バックがいっぱいです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_NoMoreCandy, new Desc("アメがありません.再度タップすると{0}ダイヤを消費します.", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_WS_NoMoreFlower, new Desc("鮮花がありません.再度タップすると{0}ダイヤを消費します.", "u", DescType.Tips));
            // Marriage_M_Married states the player is already engaged.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_M_Married, new Desc("すでに婚約済みです.", string.Empty, DescType.Tips));

            // Couple trial (F) texts: single, the pair must party together, done today, leader
            // only, waiting on the partner, refused, running, normal maps only, needs the couple
            // party, and partner offline.
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Single, new Desc("独身のため挑戦できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Group, new Desc("結婚相手との2人パーティで挑戦可能です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_OnlyX, new Desc("本日の試練をクリアしました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Leader, new Desc("隊長のみ夫婦試練の申請ができます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Another, new Desc("相手のクエスト確認待ちです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Refuse, new Desc("相手がクエスト挑戦を拒否しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_Exists, new Desc("クエスト進行中です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_InvalidFrom, new Desc("通常マップから夫婦試練に挑戦できます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_NotExists, new Desc("夫婦でパーティを組むことで夫婦試練が解禁されます.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.Marriage_F_NotOnline, new Desc("相手がオフラインのため、挑戦できません.", string.Empty, DescType.Tips));

            // The cross-server attach battle reuses the cross battle wording for full, not open,
            // entry failed, busy and closed, then adds leader-only and a daily cap.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_CurMaxMapLine, new Desc("共通サーバ戦場が満員です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_AcHasNotOpen, new Desc("イベント未開催", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_EnterFailed, new Desc("サーバ間戦場移動失敗", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_AllocLineBusy, new Desc("しばらくお待ち下さい.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_AlreadyClose, new Desc("共通サーバーが閉じました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_NotLeader, new Desc("隊長ではないため挑戦できません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_NotTimes, new Desc("本日はこれ以上挑戦できません.", string.Empty, DescType.Tips));
            // Auction texts: ended, no goods, and already bid. Each gain puts the amount in one u
            // slot, one each for gold, diamonds and special diamonds.
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_EndAuct, new Desc("競売は終了しました.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_NoGoods, new Desc("競売アイテムがありません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CrosAttachBattle_NoAuct, new Desc("入札済みです.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_getCoin, new Desc("メンバーが競売に成功、{0}金貨獲得", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_getDiam, new Desc("メンバーが競売に成功、{0}ダイヤ獲得", "u", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_getBidDiam, new Desc("メンバーが競売に成功、{0}特殊ダイヤ獲得", "u", DescType.Tips));
            // Auction success, out of currency, and bid at maximum, all fixed.
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_getGoods, new Desc("競売成功", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_NotCoin, new Desc("貨幣不足です.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CorsAttachBattle_BeyondMaxCoin, new Desc("競売の最大値です.", string.Empty, DescType.Tips));

            // World boss broadcasts are tagged Chat, not Tips. The invasion notice has no slot,
            // and the lucky player notice names the player in {0}.
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossWaring, new Desc("異界BOSSが世界への侵略を開始!勇者たちよ、剣を取り戦いに備えよ!", string.Empty, DescType.Chat));

            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossLuckerNotice, new Desc("幸運プレイヤー:勇者<{0}>が異界BOSSとの交戦中「虚空の落し物」を獲得.", "s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossDoingNotice, new Desc("異界BOSSの戦闘が進行中!", string.Empty, DescType.Chat));
            // The top player notice names the player in one s slot and is stored with the Tips
            // flag. The success and fail end notices around it have no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossTopOneNotice, new Desc("TOPプレイヤー:勇者<{0}>が異界BOSSとの戦闘で大活躍!「虚空王者宝箱」を獲得.", "s", DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossSuccEndNotice, new Desc("激戦の末、異界BOSSを撃退.世界に平和を取り戻した.", string.Empty, DescType.Chat));

            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossFailEndNotice, new Desc("異界BOSSが一時撤退?!世界につかの間の平和が訪れた.", string.Empty, DescType.Chat));
            // The 30-second delay, 5-minute warning and 1-minute warning are literal text.
            // Changing those timings elsewhere leaves these strings unchanged.
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossScheduleEndNotice, new Desc("勇者たちが異界BOSSを撃破!!しかし、それもつかの間、30秒後に更に強力な異界BOSSが戦場に出現.戦いに備えよ.", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossFiveMinuteNotice, new Desc("異界BOSSが5分後に出現!勇者たち、迎撃体制を整えよ!", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossOneMinuteNotice, new Desc("異界BOSSは1分後に出現!戦闘準備!", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnText4BossEndNotice, new Desc("異界BOSS出現イベント終了.マップは1分後に消失.", string.Empty, DescType.Chat));

            // The bandit warning has a literal 3-minute lead and no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinWarningNotice, new Desc("世界各地に盗賊団の痕跡を発見!3分後に彼らの行方が判明!", string.Empty, DescType.Chat));

            // Notices 1 to 4 differ only in how many <{n}> slots they carry, one to four, with
            // lists s up to s,s,s,s. A caller must pick the variant whose slot count matches the
            // number of place names it has.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinBeginNotice1, new Desc("<{0}>で財宝盗賊団の痕跡を発見.ヤツらを殲滅し、宝の地図を手に入れろ!", "s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinBeginNotice2, new Desc("<{0}>と<{1}>で財宝盗賊団の痕跡を発見!ヤツらを殲滅し、宝の地図を手に入れろ!", "s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinBeginNotice3, new Desc("<{0}> <{1}> <{2}>で財宝盗賊団の痕跡を発見!ヤツらを殲滅し、宝の地図を手に入れろ!", "s,s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinBeginNotice4, new Desc("<{0}> <{1}> <{2}> <{3}>で財宝盗賊団の痕跡を発見!ヤツらを殲滅し、宝の地図を手に入れろ!", "s,s,s,s", DescType.Chat));

            // The in-progress notices follow the same 1-to-4 pattern as the start notices. With
            // two names the second variant reads each name in angle brackets, separated by a
            // space.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinInProcessNotice1, new Desc("財宝盗賊団イベント進行中.盗賊団が<{0}>各地に出現中.", "s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinInProcessNotice2, new Desc("財宝盗賊団イベント進行中.盗賊団が<{0}> <{1}>各地に出現中.", "s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinInProcessNotice3, new Desc("財宝盗賊団イベント進行中.盗賊団が<{0}> <{1}> <{2}>各地に出現中.", "s,s,s", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinInProcessNotice4, new Desc("財宝盗賊団イベント進行中.盗賊団が<{0}> <{1}> <{2}> <{3}>各地に出現中.", "s,s,s,s", DescType.Chat));

            // The end notice and boss notice are tagged Chat and have no slot.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinEndNotice, new Desc("盗賊団たちが姿を消した.財宝盗賊団イベント終了!", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextGoblinBossNotice, new Desc("盗賊団首領が出現!!!ヤツを倒せば「宝地図の黄金箱」が入手可能!!", string.Empty, DescType.Chat));

            // The soul bond buff levels 1 to 3 each hold one tag pair around a fixed +3% effect
            // list. Each level adds stats to the list, and no value is passed in.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextCompanion1, new Desc("魂の絆Lv1 BUFF効果:[00ff00]体力+3%[-]", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextCompanion2, new Desc("魂の絆Lv2 BUFF効果:[00ff00]体力、物理防御、魔法防御+3%[-]", string.Empty, DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextCompanion3, new Desc("魂の絆Lv3 BUFF効果:[00ff00]体力、物理防御、魔法防御、光ダメージ、物理ダメージ、闇ダメージ、魔法ダメージ+3%[-]", string.Empty, DescType.Chat));

            // The list is u,s, not s,u: the question number comes first and the chosen answer
            // second. With 3 and B it reads 第3題、Bを選択.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextAnswerPlayResult, new Desc("第{0}題、{1}を選択.", "u,s", DescType.Chat));
            // The quiz rewards each use u,u, experience first and gold second. The multipliers 3
            // and 2 are literal.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextAnswerRewardFirst, new Desc("「幸運クイズ」でクイズ王になりました.クイズ王は3倍の収益を獲得.経験値{0}、金貨{1}.", "u,u", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextAnswerRewardLucky, new Desc("「幸運クイズ」で幸運プレイヤーに選出されました.2倍の収益を獲得.経験値{0}、金貨{1}.", "u,u", DescType.Chat));
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextAnswerPlayNoStart, new Desc("幸運クイズイベントが終了しました.", string.Empty, DescType.Chat));

            // The field boss kill notice uses s,s: the player first and the boss second, each in
            // angle brackets.
            errorDescErrorCode_JPN.Add(ErrorCode.CnTextWildBossDead, new Desc("<{0}>が野外BOSS<{1}>を撃破!大量の報酬を獲得!", "s,s", DescType.Chat));

            // The rename item notice says renaming happens at login and is fixed text.
            errorDescErrorCode_JPN.Add(ErrorCode.CnReuseReNameItem, new Desc("改名アイテムを使用しました.ログイン時、改名が可能です.", string.Empty, DescType.Tips));

            // Wing (翼) texts: level cap, gold for upgrade, and not unlocked.
            errorDescErrorCode_JPN.Add(ErrorCode.CnWingLevelLimit, new Desc("翼レベルアップ上限です.これ以上レベルアップできません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CnWingRiseNeedGold, new Desc("翼レベルアップに必要な金貨が足りません.", string.Empty, DescType.Tips));
            errorDescErrorCode_JPN.Add(ErrorCode.CnWingNotOk, new Desc("翼は未解禁です.", string.Empty, DescType.Tips));

            // CnHolidayActiveNotBeenTime is the last Add. A new key can go after it or into the
            // matching feature group, since the grouping exists only to help readers.
            errorDescErrorCode_JPN.Add(ErrorCode.CnHolidayActiveNotBeenTime, new Desc("イベントは終了していません", string.Empty, DescType.Tips));
        }

    }
}
