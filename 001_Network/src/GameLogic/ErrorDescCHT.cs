/*
 * Fills errorDescErrorCode_CHT, a table of traditional-Chinese message records keyed by ErrorCode,
 * through one private static method made up only of Add calls. Each record is an ErrorDesc.Desc
 * built from three values: the display text, an argument-type string and a DescType. A text with
 * {0}, {1}… slots carries a comma-separated list of type letters (u, s, f or i), one letter for
 * each slot and in slot order. A text without slots passes string.Empty. All the behaviour lies in
 * this data, so a change to one entry affects only the message shown for that code.
 */
using GameLogic;

namespace GameLogic
{
	public partial class ErrorDesc
	{
        /// <summary>
        /// Takes no input and returns nothing; its only effect is adding entries to
        /// errorDescErrorCode_CHT. Because it is private and static, only members of ErrorDesc, in
        /// any part of the partial class, can call it, and no instance is needed. It uses Add
        /// rather than indexer assignment. On a Dictionary-style table, that means none of these
        /// keys may be present yet: a second call, or the same ErrorCode listed twice below, would
        /// throw at that Add and leave every later code unregistered.
        /// </summary>
        private static void InitErrorCode_CHT()
        {
            // ErrorCode.OK is the one entry in this method registered with DescType.All. Its text
            // is the English word OK rather than a translated phrase. Like the other texts without
            // {n} slots, it passes string.Empty as the argument-type string, so there is nothing
            // to substitute.
            errorDescErrorCode_CHT.Add(ErrorCode.OK, new ErrorDesc.Desc("OK", string.Empty, ErrorDesc.DescType.All));
            // These two map-transfer codes say that the target point, or the target map, could not
            // be found, and blame the designers' configuration. The wording therefore reports a
            // setup problem, not a player mistake. Neither takes an argument, so the missing point
            // or map is never named in the message.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemChangeMapNoWayPt, new ErrorDesc.Desc("地圖傳送未找到目標點，策劃配置有問題", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemChangeMapNoMap, new ErrorDesc.Desc("地圖傳送未找到目標地圖，策劃配置有問題", string.Empty, ErrorDesc.DescType.Tips));
            // SystemChangeMapFailed is the general map-switch failure. The more specific refusals
            // (inside a plane, while dead, target equals the current map) come a few entries later
            // under their own codes. A sender that knows the precise reason must send that
            // specific code to get the matching sentence.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemChangeMapFailed, new ErrorDesc.Desc("切換地圖失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemErrorMapCfg, new ErrorDesc.Desc("地圖配置錯誤", string.Empty, ErrorDesc.DescType.Tips));
            // SystemPlayerCoupleBack holds a thank-you text confirming that feedback was
            // submitted. The table therefore stores confirmations as well as failures, and nothing
            // in a Desc marks an entry as a success or an error except its wording.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemPlayerCoupleBack, new ErrorDesc.Desc("提交成功，謝謝您的回饋", string.Empty, ErrorDesc.DescType.Tips));
            // This dead-or-in-combat refusal and SystemDeadChangeSceneFailed below both cover a
            // dead player, but with different texts under different keys. Editing one sentence
            // does not change the other.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new ErrorDesc.Desc("死亡或者戰鬥狀態不能傳送", string.Empty, ErrorDesc.DescType.Tips));
            // SystemWarning is the only entry here with DescType.Warning. Its text urges healthy
            // play and warns against illegal helper tools. Setting it to Tips would put it in the
            // same category as almost every entry around it, so its DescType matters as much as
            // its wording.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemWarning, new ErrorDesc.Desc("請健康遊戲，別使用非法輔助工具", string.Empty, ErrorDesc.DescType.Warning));
            // The abbreviation CD is kept untranslated inside the Chinese text, as in
            // ChatErrorCDTime and FriendFindCDTime later on. The argument string is empty, so the
            // remaining cooldown time is never shown.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemTransferMapCD, new ErrorDesc.Desc("地圖傳送CD中", string.Empty, ErrorDesc.DescType.Tips));
            // SystemNotEnoughMoney has exactly the same text as SkillMoneyNotEnough further down.
            // The two keys stay distinct, so only the code value, not the shown sentence, records
            // which subsystem refused.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemNotEnoughMoney, new ErrorDesc.Desc("金錢不足", string.Empty, ErrorDesc.DescType.Tips));
            // Gathering and claiming results come as success/failure pairs with fixed texts and no
            // arguments. The item gathered or claimed never appears in the message.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGatherFailed, new ErrorDesc.Desc("採集失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGatherSuccess, new ErrorDesc.Desc("採集成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGettingSuccess, new ErrorDesc.Desc("領取成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGettingFailed, new ErrorDesc.Desc("領取失敗", string.Empty, ErrorDesc.DescType.Tips));
            // This entry and the next two give specific reasons a scene switch was refused: the
            // player is inside a plane, the player is dead, or the target map is the current map.
            // The last of these is the only one that names both maps in its reasoning, though
            // neither map is passed in.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new ErrorDesc.Desc("位面中不能切換地圖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemDeadChangeSceneFailed, new ErrorDesc.Desc("死亡狀態下不能切換地圖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new ErrorDesc.Desc("目標地圖與自身所在地圖相同，切換地圖失敗", string.Empty, ErrorDesc.DescType.Tips));
            // SystemGettingFailed4NoneGet and SystemGettingFailed4NeedBuy store the literal text
            // NoData, with Tips and no arguments. A lookup of either returns that word itself, not
            // a sentence. The same literal recurs for many codes below, so the code value is the
            // only thing that tells those codes apart.
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGettingFailed4NoneGet, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SystemGettingFailed4NeedBuy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Role-management codes start here. RoleLoginCannotDelete refuses deleting a role that
            // is currently logged in, and it cannot name the role because it declares no argument
            // types.
            errorDescErrorCode_CHT.Add(ErrorCode.RoleLoginCannotDelete, new ErrorDesc.Desc("角色已登錄，不能刪除", string.Empty, ErrorDesc.DescType.Tips));
            // The name, career and camp validity checks each get their own text. A caller that
            // reports the wrong one of the three shows the wrong reason, even though all three
            // block creation.
            errorDescErrorCode_CHT.Add(ErrorCode.RoleInvalidName, new ErrorDesc.Desc("角色名字非法", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RoleInvalidCareer, new ErrorDesc.Desc("角色職業非法", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RoleInvalidCamp, new ErrorDesc.Desc("角色陣營非法", string.Empty, ErrorDesc.DescType.Tips));
            // RoleCreateFailed is the general creation failure. The validity checks just above,
            // and the duplicate-name and role-count codes after it, each carry a more specific
            // reason.
            errorDescErrorCode_CHT.Add(ErrorCode.RoleCreateFailed, new ErrorDesc.Desc("角色創建失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RoleCreateNameExist, new ErrorDesc.Desc("角色名字已經存在", string.Empty, ErrorDesc.DescType.Tips));
            // RoleChangeNamefailed covers any rename failure without saying why. It sits among the
            // creation codes, but only the key, not its position, decides which sentence a lookup
            // returns.
            errorDescErrorCode_CHT.Add(ErrorCode.RoleChangeNamefailed, new ErrorDesc.Desc("改名失敗", string.Empty, ErrorDesc.DescType.Tips));
            // RoleNumOutOfRange says the role limit was exceeded without stating the limit. The
            // number is neither in the text nor in an argument. Showing it would need a {0} slot
            // in the text and a matching type letter in the argument string.
            errorDescErrorCode_CHT.Add(ErrorCode.RoleNumOutOfRange, new ErrorDesc.Desc("創建的角色數超過上限", string.Empty, ErrorDesc.DescType.Tips));
            // Every red-envelope code from RedEnvelope_code_Arg_AppointErr to
            // RedEnvelope_code_Expires reads NoData, including RedEnvelope_code_Sucess. Success
            // and failure in this group therefore show the same word. Names such as Sucess and
            // vaild are spelled as ErrorCode declares them, and respelling them here alone would
            // not compile.
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Arg_AppointErr, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Arg_Rem, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Arg_WorldRand, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Arg_GuildNull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Arg_Err, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Not_Send_self, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_vaild_Allmoney, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // RedEnvelope_code_Is_NotDaimond and its neighbours still need their own keys even
            // though the texts are identical. With a Dictionary-style table, merging them into one
            // Add would leave the others without an entry.
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Is_NotDaimond, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_SY_Null, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Has_Taken, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Not_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Guild_Unmatch, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Sucess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RedEnvelope_code_Expires, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Skill-use refusals begin here: skill missing, not learned, combo error, global
            // cooldown, skill cooldown, no mana, no energy, uses exhausted and no target. All of
            // them are plain Tips texts with no arguments.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorSkill, new ErrorDesc.Desc("沒有此技能", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNotLearn, new ErrorDesc.Desc("沒有學習此技能", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorCombo, new ErrorDesc.Desc("連擊技能錯誤", string.Empty, ErrorDesc.DescType.Tips));
            // The global and per-skill cooldowns are separate codes with separate texts. Both
            // block the cast, but the player reads a different reason depending on which code is
            // sent.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorGlobalCD, new ErrorDesc.Desc("公共冷卻中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorCD, new ErrorDesc.Desc("技能冷卻中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoMp, new ErrorDesc.Desc("魔法值不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoEnergy, new ErrorDesc.Desc("能量值不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoUseCounter, new ErrorDesc.Desc("次數已用盡", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoTarget, new ErrorDesc.Desc("未找到目標", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorTargetDead and the next two entries are the only ones here that use
            // DescType.Hide. Each takes one u-typed argument that fills code={0}, so the sentence
            // carries a raw value after the label. For example, a value of 3 would give
            // 目標死亡:code=3.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTargetDead, new ErrorDesc.Desc("目標死亡:code={0}", "u", ErrorDesc.DescType.Hide));
            // Same shape as the dead-target entry: one u argument after code= and Hide as the
            // type. Only the leading words differ; this one names the target's camp.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTargetCamp, new ErrorDesc.Desc("目標陣營:code={0}", "u", ErrorDesc.DescType.Hide));
            // UseSkillErrorTarget is the general invalid-target case of the Hide trio, with the
            // same single u argument as its two neighbours.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTarget, new ErrorDesc.Desc("無效目標:code={0}", "u", ErrorDesc.DescType.Hide));
            // UseSkillErrorTargetStatus sits between the Hide entries and the distance entry, but
            // it is a plain Tips text with no argument. Not every target-related refusal follows
            // the code={0} pattern.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTargetStatus, new ErrorDesc.Desc("不能攻擊目標", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorTargetDist is Tips and takes three arguments typed u,f,f, filling {0},
            // {1} and {2} in that order. Substituting 7, 12.5 and 3 gives code=7, x=12.5 and y=3
            // in the sentence. Adding a slot means extending the text and the type list together
            // so their counts stay equal.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTargetDist, new ErrorDesc.Desc("距離太遠:code={0}x={1}y={2}", "u,f,f", ErrorDesc.DescType.Tips));
            // The search-type, not-active and weapon-requirement refusals are plain texts.
            // UseSkillErrorNoMatchWeapon says a weapon is needed without naming which one, because
            // it takes no arguments.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorSearchType, new ErrorDesc.Desc("技能目標搜索錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNotActive, new ErrorDesc.Desc("非主動技能", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new ErrorDesc.Desc("需要武器", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorNoRelease refuses magic-type skills. UseSkillErrorNoMagic refuses
            // casting in the current state, and UseSkillErrorActionState refuses any skill in the
            // current state. The three differ only in scope, so the code sent should match the
            // scope of the check that failed.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoRelease, new ErrorDesc.Desc("不能釋放魔法系技能", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNoMagic, new ErrorDesc.Desc("該狀態下不能施法", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorActionState, new ErrorDesc.Desc("該狀態不能釋放技能", string.Empty, ErrorDesc.DescType.Tips));
            // The dash-skill state refusal lists the blocking states in parentheses: transformed,
            // stunned, frozen. That list lives only in this string. If the check that sends this
            // code covers other states, the text will not mention them unless it is edited here.
            errorDescErrorCode_CHT.Add(ErrorCode.UseDashSkillErrorInStatus, new ErrorDesc.Desc("當前狀態不能衝刺(包括變形,昏迷,凍結)", string.Empty, ErrorDesc.DescType.Tips));
            // The dash cooldown, stamina and distance refusals each have their own text. Unlike
            // UseSkillErrorTargetDist, the distance one passes no numbers, because its argument
            // string is empty.
            errorDescErrorCode_CHT.Add(ErrorCode.UseDashSkillErrorInCD, new ErrorDesc.Desc("滑屏技能冷卻中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseDashSkillErrorNoPhys, new ErrorDesc.Desc("滑屏技能體力不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseDashSkillErrorDist, new ErrorDesc.Desc("滑屏技能距離太遠", string.Empty, ErrorDesc.DescType.Tips));
            // The blurred-target and transform-only refusals are plain Tips texts.
            // UseSkillErrorTranSkill says transform skills need the transformed state.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorBlur, new ErrorDesc.Desc("不能對虛化目標使用技能", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorTranSkill, new ErrorDesc.Desc("非變身狀態下,不能使用變身後技能", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorUpMax, UseSkillErrorUpPlayer, UseSkillErrorUpMaterial and
            // UseSkillErrorNotUp all store the literal NoData. A refused skill upgrade surfaces
            // that word rather than a reason.
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorUpMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorUpPlayer, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorUpMaterial, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.UseSkillErrorNotUp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // BuyItemErrorNone carries the purchase-success text, so None in its name means no
            // error, not an empty message. Its text is identical to TradeSuccess and MallBuy_Succ,
            // so three codes from different shops render the same sentence.
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItemErrorNone, new ErrorDesc.Desc("購買成功", string.Empty, ErrorDesc.DescType.Tips));
            // The shop purchase refusals are quantity limit, insufficient wealth, full bag and
            // item not sold. None of them passes the limit, the price or the item, so the numbers
            // are absent from the text.
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItemErrorNumberLimit, new ErrorDesc.Desc("購買數量限制", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItemErrorNoWealth, new ErrorDesc.Desc("購買財富不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItemErrorNoEmptyBag, new ErrorDesc.Desc("背包已滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItemErrorNoThisItem, new ErrorDesc.Desc("商店沒有這件商品", string.Empty, ErrorDesc.DescType.Tips));
            // TradeError is the fallback text for an unidentified trading-house failure. The codes
            // after it each name a specific reason such as gold, diamonds, duplicate order or item
            // already gone.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeError, new ErrorDesc.Desc("交易行未知錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeGold, new ErrorDesc.Desc("沒有足夠的金幣", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeDiamond, new ErrorDesc.Desc("沒有足夠的鑽石", string.Empty, ErrorDesc.DescType.Tips));
            // TradeHave refuses listing an order that already exists. TradeDown reports that the
            // goods were bought by someone else or taken down. Neither carries an item name.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeHave, new ErrorDesc.Desc("已經有該訂單，不能重複上架", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeDown, new ErrorDesc.Desc("商品已經被別人購買或者下架", string.Empty, ErrorDesc.DescType.Tips));
            // TradeNotPutSelf (cannot sell to yourself) and TradeSelf (cannot buy your own goods)
            // cover the two directions of a self-trade under separate codes with separate texts.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeNotPutSelf, new ErrorDesc.Desc("不能賣給自己", string.Empty, ErrorDesc.DescType.Tips));
            // TradePlayerNotExist refers to a designated buyer who does not exist. The player is
            // not named, since no argument type is declared.
            errorDescErrorCode_CHT.Add(ErrorCode.TradePlayerNotExist, new ErrorDesc.Desc("指定的玩家不存在", string.Empty, ErrorDesc.DescType.Tips));
            // The 0 in TradeSellMoneyZero's text is a literal digit inside the sentence, not a {0}
            // slot, which is why its argument string is empty.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeSellMoneyZero, new ErrorDesc.Desc("出售價錢不能為0", string.Empty, ErrorDesc.DescType.Tips));
            // TradeSellMax says the listing count has reached its maximum without stating that
            // maximum, and TradeCDTime asks the player to wait without saying how long. Both are
            // fixed texts.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeSellMax, new ErrorDesc.Desc("上架數量已經達到最大", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeCDTime, new ErrorDesc.Desc("距離上次操作時間太短，請過一會兒再試", string.Empty, ErrorDesc.DescType.Tips));
            // TradeNotSell, TradeSelled and TradeDelFailed report an unlistable item, an
            // already-sold item and a failed order deletion (read as a failed delisting). All
            // three are argument-free.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeNotSell, new ErrorDesc.Desc("該物品不能上架", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeSelled, new ErrorDesc.Desc("該物品已經售出", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeSelf, new ErrorDesc.Desc("不能購買自己的東西", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeDelFailed, new ErrorDesc.Desc("刪除訂單失敗，下架失敗", string.Empty, ErrorDesc.DescType.Tips));
            // The success texts follow the refusals: purchase, listing and delisting. TradeSuccess
            // reuses the general purchase-success wording.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeSuccess, new ErrorDesc.Desc("購買成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradePutSucc, new ErrorDesc.Desc("上架成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TradeDownSucc, new ErrorDesc.Desc("下架成功", string.Empty, ErrorDesc.DescType.Tips));
            // TradeNonSupportSplitTemp says splitting a stack for listing is not supported and
            // asks the player to sell the whole amount. The rule itself is applied wherever this
            // code is sent; the table only holds the sentence.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeNonSupportSplitTemp, new ErrorDesc.Desc("對不起，暫時不支持道具拆分上架，請選擇全部出售", string.Empty, ErrorDesc.DescType.Tips));
            // Mail codes: send failure, attachment failure, own inbox full, target inbox full,
            // blacklisted recipient, level too low and target not found. YourMailMorer and
            // MailTargetNouFound are used exactly as declared.
            errorDescErrorCode_CHT.Add(ErrorCode.MailSendFailed, new ErrorDesc.Desc("郵件發送失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GetMailAttachmentFailed, new ErrorDesc.Desc("提取附件失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.YourMailMorer, new ErrorDesc.Desc("你的收件箱已滿，請及時提取郵件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TargetInboxFull, new ErrorDesc.Desc("對方的收件箱已滿，不能接收其它郵件", string.Empty, ErrorDesc.DescType.Tips));
            // InYourBlackFriend refuses mailing someone on the blacklist. ChatErrorInBlack,
            // BattleLearnErrorTargetInBlack and the LuckyCoin blacklist codes phrase the same
            // relation for their own features, so each feature keeps its own sentence.
            errorDescErrorCode_CHT.Add(ErrorCode.InYourBlackFriend, new ErrorDesc.Desc("不能給黑名單的人發送郵件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.YourLevelIsTooLower, new ErrorDesc.Desc("你的等級過低", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MailTargetNouFound, new ErrorDesc.Desc("目標不存在", string.Empty, ErrorDesc.DescType.Tips));
            // QueryItemTipsFailed, a failed item-info lookup, sits among the mail entries. The
            // order of Add calls does not change which key a text is filed under.
            errorDescErrorCode_CHT.Add(ErrorCode.QueryItemTipsFailed, new ErrorDesc.Desc("查看道具資訊失敗", string.Empty, ErrorDesc.DescType.Tips));
            // TradeCannotSellToBlackList and the rune codes through RuneBagFull all store the
            // literal NoData with Tips.
            errorDescErrorCode_CHT.Add(ErrorCode.TradeCannotSellToBlackList, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RuneEmbedOnFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RuneNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RuneEmbeOffFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.NotEnoughRuneGrid, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.NotEnoughRuneMaterial, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RuneBagFull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Chat refusals: cooldown, receiver offline, message too long, chatting with oneself,
            // blacklisted, muted and horn-use limit. None of them passes the length limit or the
            // mute duration.
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorCDTime, new ErrorDesc.Desc("聊天CD中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorReceiverOffLine, new ErrorDesc.Desc("對方不線上", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorMsgTooLong, new ErrorDesc.Desc("發送資訊太長", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorNoSelf, new ErrorDesc.Desc("不能給自己聊天", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorInBlack, new ErrorDesc.Desc("在對方的黑名單中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorDenyChatTime, new ErrorDesc.Desc("聊天禁言時間", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorHornLimit, new ErrorDesc.Desc("小喇叭使用次數限制", string.Empty, ErrorDesc.DescType.Tips));
            // ChatErrorTaskNosubmit takes one s value placed inside the square brackets, which are
            // literal characters around {0}. The value names the main quest to complete before
            // world-channel chat is allowed.
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorTaskNosubmit, new ErrorDesc.Desc("需要完成主線[{0}]任務才能在世界頻道聊天", "s", ErrorDesc.DescType.Tips));
            // ChatErrorDailyCount takes one u value: the level at which the daily limit lifts.
            // With 40, the text says reaching level 40 or opening the noble rank removes the
            // limit. The daily count itself is not passed.
            errorDescErrorCode_CHT.Add(ErrorCode.ChatErrorDailyCount, new ErrorDesc.Desc("今日聊天次數已達到上限，升級到{0}級或開通爵位即可解除限制", "u", ErrorDesc.DescType.Tips));
            // Skill learning and upgrading results: two success texts, then career mismatch,
            // money, level and maximum-level refusals, all without arguments.
            errorDescErrorCode_CHT.Add(ErrorCode.SkillUpgradedOK, new ErrorDesc.Desc("技能升級成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SkillLearnedOK, new ErrorDesc.Desc("技能學習成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SkillCareerNotMatch, new ErrorDesc.Desc("技能與玩家職業不符", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SkillMoneyNotEnough, new ErrorDesc.Desc("金錢不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SkillLevelNotEnough, new ErrorDesc.Desc("等級不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SkillMaxLevelLimited, new ErrorDesc.Desc("技能已達最大學習等級", string.Empty, ErrorDesc.DescType.Tips));
            // Friend-system messages: add success, target offline or nonexistent, already friends,
            // target blacklisted, adding oneself, delete success and failure, nearby-search
            // cooldown, and friend offline.
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddOK, new ErrorDesc.Desc("添加好友成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddOffline, new ErrorDesc.Desc("對方不線上或沒有此人", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddRedo, new ErrorDesc.Desc("對方已經是好友", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddInBlackList, new ErrorDesc.Desc("要添加的好友在黑名單中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddNoSelf, new ErrorDesc.Desc("不能添加自己為好友", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendDelOK, new ErrorDesc.Desc("刪除好友成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendDelFail, new ErrorDesc.Desc("刪除好友失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendFindCDTime, new ErrorDesc.Desc("查詢附近好友CD中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendOffline, new ErrorDesc.Desc("好友不線上", string.Empty, ErrorDesc.DescType.Tips));
            // FriendLoveTodayAlreadyAdd states a once-per-day rule in its wording only. The daily
            // limit is checked wherever the code is produced.
            errorDescErrorCode_CHT.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new ErrorDesc.Desc("每天一次,明天再來", string.Empty, ErrorDesc.DescType.Tips));
            // FriendAddLoveSucc takes s,i. The friend's name goes into {0}, wrapped in literal
            // angle brackets, and the intimacy gain goes into {1}. The second letter is i, whereas
            // the other numeric slots in this method use u, or f for coordinates. With name A and
            // gain 5 the text reads 和<A>親密度+5.
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddLoveSucc, new ErrorDesc.Desc("和<{0}>親密度+{1}", "s,i", ErrorDesc.DescType.Tips));
            // Friend list full and blacklist full are separate codes, and neither gives the cap.
            // FriendAddLoveFailedNotFriend refuses the intimacy boost when the sender is not on
            // the other side's friend list.
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddFailedFull, new ErrorDesc.Desc("添加失敗,好友已滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddFailedBlackFull, new ErrorDesc.Desc("添加失敗,黑名單好友已滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FriendAddLoveFailedNotFriend, new ErrorDesc.Desc("你不是對方的好友", string.Empty, ErrorDesc.DescType.Tips));
            // Team messages begin: leader offline, invitee offline, target already in a team, self
            // already in a team, team full, and invitation declined or accepted.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamLeaderOffline, new ErrorDesc.Desc("隊長已離線", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamInvitorOffline, new ErrorDesc.Desc("對方已離線", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamOppositeHasOverOne, new ErrorDesc.Desc("對方已經有隊伍了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamOwnSideHasOverOne, new ErrorDesc.Desc("你已經有一個隊伍了，不能再加入別的隊伍", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamMatesLimited, new ErrorDesc.Desc("隊伍人數已滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamDisagreeInvitation, new ErrorDesc.Desc("對方拒絕邀請", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamAgreeInvitation, new ErrorDesc.Desc("對方接受邀請", string.Empty, ErrorDesc.DescType.Tips));
            // TeamNotLeader covers leader-only team operations in general.
            // TeamOnlyLeaderCanStartTeam later is the narrower text for starting a quick team.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamNotLeader, new ErrorDesc.Desc("不是隊長，不能對隊伍操作", string.Empty, ErrorDesc.DescType.Tips));
            // TeamMateInviteRepeat and TeamMateRequestRepeat cover the same situation from the
            // inviter's and the applicant's side: the other person is already in the team.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamMateInviteRepeat, new ErrorDesc.Desc("邀請組隊時已經是隊友", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamMateRequestRepeat, new ErrorDesc.Desc("申請入隊時已經在隊伍中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamDissolved, new ErrorDesc.Desc("隊伍已解散", string.Empty, ErrorDesc.DescType.Tips));
            // TeamKickOut's text uses a Latin letter T for "kicked", stored exactly as written.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamKickOut, new ErrorDesc.Desc("被T出隊伍", string.Empty, ErrorDesc.DescType.Tips));
            // TeamRequestSendOut has the same text as BattleLearnSendOut. The keys remain
            // separate, so a team request and a duel request can still be told apart by code.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamRequestSendOut, new ErrorDesc.Desc("請求已發出，等待對方確認", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamMateNotInMembers, new ErrorDesc.Desc("對方已不在隊伍", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamErrorOperate, new ErrorDesc.Desc("錯誤隊伍操作", string.Empty, ErrorDesc.DescType.Tips));
            // GuildCreateSuccess takes s,s: {0} is the creating player and {1} the guild name,
            // both inserted into a long announcement. Swapping the two values at the call site
            // swaps the names in the sentence, because the text fixes their positions.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateSuccess, new ErrorDesc.Desc("玩家{0}創建了軍團{1}，又有一股新生的力量出現了，難道預示著又一段傳奇的開始？", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateFailed, new ErrorDesc.Desc("創建軍團失敗", string.Empty, ErrorDesc.DescType.Tips));
            // GuildCreateFailedLevel writes its level requirement, 30, directly into the text
            // instead of a {0} slot. If the required level changes where the check runs, this
            // sentence keeps saying 30 until it is edited here.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateFailedLevel, new ErrorDesc.Desc("等級達到30級才能創建軍團", string.Empty, ErrorDesc.DescType.Tips));
            // The gold, name-validity and duplicate-name refusals for guild creation carry no
            // amounts or names.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateFailedGold, new ErrorDesc.Desc("金錢不滿足創建軍團的條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateFailedName, new ErrorDesc.Desc("軍團名字不滿足創建軍團的條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCreateFailedRepeatName, new ErrorDesc.Desc("軍團名字重名", string.Empty, ErrorDesc.DescType.Tips));
            // Guild dissolving, leader transfer, notice change and rank change each have a success
            // text and a failure text, none of them with arguments. GuildPowerLevelChange tells a
            // member that their own rank changed.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDeleteFailed, new ErrorDesc.Desc("解散軍團失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDeleteSuccess, new ErrorDesc.Desc("軍團已被解散", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeLeaderSucc, new ErrorDesc.Desc("軍團長移交成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeLeaderFailed, new ErrorDesc.Desc("軍團長移交失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeNoticeSucc, new ErrorDesc.Desc("修改軍團公告成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeNoticeFailed, new ErrorDesc.Desc("修改軍團公告失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildPowerLevelChange, new ErrorDesc.Desc("您的軍團職位發生改變", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildSetPowerLevelSucc, new ErrorDesc.Desc("設置軍團職位成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildSetPowerLevelFailed, new ErrorDesc.Desc("設置軍團職位失敗", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBeKick tells the removed member what happened. GuildKickGuildMemberSuccess
            // later tells the kicker, naming the member through an s value.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBeKick, new ErrorDesc.Desc("您已經被移出軍團", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildExitSucc, new ErrorDesc.Desc("退出軍團成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildExitFailed, new ErrorDesc.Desc("退出軍團失敗", string.Empty, ErrorDesc.DescType.Tips));
            // GuildAddSucc and GuildAddFailed insert the guild name as one s value into otherwise
            // identical sentences. The only visible difference between them is 成功 versus 失敗.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildAddSucc, new ErrorDesc.Desc("加入軍團{0}成功", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildAddFailed, new ErrorDesc.Desc("加入軍團{0}失敗", "s", ErrorDesc.DescType.Tips));
            // The results of sending a join request carry no arguments, so the target guild is not
            // named.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRequestAddFailed, new ErrorDesc.Desc("申請加入軍團消息發送失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRequestAddSucc, new ErrorDesc.Desc("申請加入軍團消息發送成功", string.Empty, ErrorDesc.DescType.Tips));
            // The recruiting messages put the recruited player's name at {0} as one s value.
            // Refusal, agreement, join failure and already-in-a-guild each have their own
            // sentence.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRecruitRefuse, new ErrorDesc.Desc("{0}拒絕你的軍團招募", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRecruitAgree, new ErrorDesc.Desc("{0}同意你的軍團招募", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRecruitJoinFailed, new ErrorDesc.Desc("你招募的{0}加入軍團失敗", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRecruitTargetHaveGuild, new ErrorDesc.Desc("{0}已經擁有軍團，招募失敗", "s", ErrorDesc.DescType.Tips));
            // GuildDealJoinGuildSuccess and GuildDealJoinGuildFailed report the outcome of
            // handling a named player's application. GuildOtherJoinGuildSuccess and
            // GuildOtherExitGuildSuccess announce another member arriving or leaving. All four
            // take a single s.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDealJoinGuildSuccess, new ErrorDesc.Desc("{0}加入軍團成功", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDealJoinGuildFailed, new ErrorDesc.Desc("{0}加入軍團失敗", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildOtherJoinGuildSuccess, new ErrorDesc.Desc("{0}加入軍團", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildOtherExitGuildSuccess, new ErrorDesc.Desc("{0}退出軍團", "s", ErrorDesc.DescType.Tips));
            // The kick results name the target member through one s value, in success and failure
            // sentences of the same shape.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildKickGuildMemberSuccess, new ErrorDesc.Desc("逐出{0}成功", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildKickGuildMemberFailed, new ErrorDesc.Desc("逐出{0}失敗", "s", ErrorDesc.DescType.Tips));
            // TeamNotJoin and GuildNotJoin are the "not a member" texts for a team and for a
            // guild.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamNotJoin, new ErrorDesc.Desc("您沒有加入隊伍", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildNotJoin, new ErrorDesc.Desc("您沒有加入軍團", string.Empty, ErrorDesc.DescType.Tips));
            // GuildDonateFailed reports the remaining daily cap through one u value. With 200
            // left, the text says today's remaining limit is 200.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDonateFailed, new ErrorDesc.Desc("捐獻失敗，今日剩餘上限為{0}", "u", ErrorDesc.DescType.Tips));
            // GuildDonateSuccess takes u,u: contribution gained in {0}, remaining daily cap in
            // {1}. Earning 50 with 150 left reads 獲得50貢獻，今日剩餘上限為150. GuildDonateSuccess2 is the
            // same sentence without the cap clause and takes only the first u, so the choice
            // between the two codes decides whether the cap appears.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDonateSuccess, new ErrorDesc.Desc("捐獻成功，獲得{0}貢獻，今日剩餘上限為{1}", "u,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildDonateSuccess2, new ErrorDesc.Desc("捐獻成功，獲得{0}貢獻", "u", ErrorDesc.DescType.Tips));
            // Passing leadership to an offline member is refused, and TeamLeaveSuccess confirms
            // leaving the team. Neither names anyone.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamGiveLeaderToOffLine, new ErrorDesc.Desc("不能把隊長許可權移交給離線隊員", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamLeaveSuccess, new ErrorDesc.Desc("成功離開隊伍", string.Empty, ErrorDesc.DescType.Tips));
            // Guild-league codes: no guild, guild level too low, rank too low to apply, our side's
            // battlefield full, resource point lost, outside the application window, repeat
            // application, already this week's winner, and application success.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_NoGuild, new ErrorDesc.Desc("沒有軍團，不能報名軍團聯賽", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBattle_LevelLow takes the minimum guild level as one u value, so the threshold
            // comes from the caller. GuildCreateFailedLevel, by contrast, has its number fixed in
            // the text.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_LevelLow, new ErrorDesc.Desc("低於{0}級的軍團不能參加軍團聯賽", "u", ErrorDesc.DescType.Tips));
            // GuildBattle_PowerLvelLow states its rule only in text: deputy leader or higher may
            // apply.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_PowerLvelLow, new ErrorDesc.Desc("副軍團長及以上許可權才能報名", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_EnterBattleMore, new ErrorDesc.Desc("我方進入戰場的成員已滿，進入失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_SourceLose, new ErrorDesc.Desc("我方資源點丟失！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_NotInTime, new ErrorDesc.Desc("不在報名時間段", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_ApplyRepeat, new ErrorDesc.Desc("已經報名參加軍團聯賽，不能重複報名", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBattle_HaveGuildHome refuses a guild that already won this week's league. The
            // week boundary is not part of the text.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_HaveGuildHome, new ErrorDesc.Desc("已經在本周軍團聯賽中勝出，不能再參加軍團聯賽", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_ApplySuccess, new ErrorDesc.Desc("報名軍團聯賽爭奪成功", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBattle_ApplyStart puts one s value in front of 聯賽戰, labelling the league whose
            // application opened. GuildBattle_ApplyEnd takes nothing. Both are Tips rather than
            // Chat.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_ApplyStart, new ErrorDesc.Desc("{0}聯賽戰報名開啟，想要參戰的軍團長請在軍團聯賽介面報名！", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_ApplyEnd, new ErrorDesc.Desc("軍團聯賽戰報名關閉！", string.Empty, ErrorDesc.DescType.Tips));
            // Quick-team and league-entry codes are interleaved here. Their order has no effect on
            // lookup by key.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamQuickTeamLevelLimit, new ErrorDesc.Desc("副本等級限制，不能發送快捷組隊消息", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamQuickTeamCD, new ErrorDesc.Desc("您剛剛已經發出便捷組隊邀請了喲", string.Empty, ErrorDesc.DescType.Tips));
            // TeamEnterTeam names the person whose team was joined, via one s.
            // TeamSomeBodyEnterTeam further on names the newcomer instead.
            errorDescErrorCode_CHT.Add(ErrorCode.TeamEnterTeam, new ErrorDesc.Desc("您加入了{0}的隊伍", "s", ErrorDesc.DescType.Tips));
            // The league battlefield entry refusals are: no guild, not enterable now, not a
            // participant, and insufficient guild rank.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_EnterBattleFailed, new ErrorDesc.Desc("沒有軍團，進入戰場失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new ErrorDesc.Desc("當前不能進入軍團聯賽爭奪戰場", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new ErrorDesc.Desc("你不是本次軍團聯賽爭奪的成員，無法進入戰場", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new ErrorDesc.Desc("你的軍團許可權不滿足進入爭奪戰的條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamQuickTeamStart, new ErrorDesc.Desc("發起快速組隊成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new ErrorDesc.Desc("副本等級限制，不能加入隊伍", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBattle_AppointNpcEnterBattle tells the player to enter the league battlefield
            // through the guild interface.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new ErrorDesc.Desc("請從軍團介面中選擇進入聯賽戰場", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamSomeBodyEnterTeam, new ErrorDesc.Desc("{0}加入了隊伍", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new ErrorDesc.Desc("只有隊長才能發起快速組隊", string.Empty, ErrorDesc.DescType.Tips));
            // Guild rename results: failure, success, name too long and leader-only.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeGuildNameFailed, new ErrorDesc.Desc("修改軍團名字失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeGuildNameSuccess, new ErrorDesc.Desc("修改軍團名字成功", string.Empty, ErrorDesc.DescType.Tips));
            // GuildChangeGuildNameLong takes the maximum length as one u. A limit of 12 reads as
            // the name exceeding 12 characters, and that limit comes from the caller, not from
            // this table.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeGuildNameLong, new ErrorDesc.Desc("軍團名字長度大於{0}個字元", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildChangeGuildNameLeader, new ErrorDesc.Desc("只有軍團長才能更改軍團名", string.Empty, ErrorDesc.DescType.Tips));
            // GuildRequestGuildCDTime is the requester's own guild-join cooldown. The _Target
            // variant reports that the recruited player is the one in cooldown.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRequestGuildCDTime, new ErrorDesc.Desc("加入軍團CD中，請稍候再試", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildRequestGuildCDTime_Target, new ErrorDesc.Desc("對方在軍團CD中，招募失敗", string.Empty, ErrorDesc.DescType.Tips));
            // From GuildContrionFailed to Guild_DrinkRemaindBenifitNumber, every entry stores the
            // literal NoData with Tips. This run covers guild contribution, guild home, guild
            // tasks, rewards, impeachment, technology and feast codes. TeamFail4meInCopy,
            // TeamFail4RoleInCopy and TeamFail4UrlFailed sit among them with the same text.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildContrionFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildContrionToMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildContrionSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.QuickJionTeamNotFound, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_FuNotOpen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_Reward_Get_Failed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_SummonMonsterCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_TargetNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_AcceptFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildReward_GetRepeat, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildReward_PlayerLevelLow, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildReward_Failed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildReward_Success, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_JieShan, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_GiveUpTaskCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_Collect_Self, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_Collect_Target, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_KillMonster_Self, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_KillMonster_Target, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTask_HX_TaoPao, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The guild impeachment codes list eight separate refusals, all reading NoData.
            // Telling them apart depends on the code value, not on the text.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_NoExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_Timeout, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_SupportSelf, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_SupportMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_AlreadySupport, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildImpeach_CantOp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamFail4meInCopy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamFail4RoleInCopy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TeamFail4UrlFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_JieShan_NotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_Op_Deny, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTecSkill_FatherTecSkillNotEnoughLv, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTec_CallMonsterNumberNotEnough, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTec_CallMonsterErrorMap, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildTec_GUILD_FEAST_NOT_OPEN, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_notJoinGuild, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_WinebottleIsMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_DrinkWineOver, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Guild_DrinkRemaindBenifitNumber, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Bag, equipment and item messages start here, with the slot-cap and enhancement-cap
            // texts.
            errorDescErrorCode_CHT.Add(ErrorCode.BagSlotOverConfigMax, new ErrorDesc.Desc("背包格子已經最大", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new ErrorDesc.Desc("裝備已經強化到最大等級", string.Empty, ErrorDesc.DescType.Tips));
            // Opening a bag slot can fail for money or for level. Each reason has its own code,
            // and the text names the reason after a comma.
            errorDescErrorCode_CHT.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new ErrorDesc.Desc("背包開格子失敗，金錢不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new ErrorDesc.Desc("背包開格子失敗，等級不足", string.Empty, ErrorDesc.DescType.Tips));
            // BagAddGoodsToBagFailed is the general add-item failure. The class and level checks
            // for equipping follow.
            errorDescErrorCode_CHT.Add(ErrorCode.BagAddGoodsToBagFailed, new ErrorDesc.Desc("增加物品失敗", string.Empty, ErrorDesc.DescType.Tips));
            // Equipping checks class and player level. BattleLearnErrorLv later reuses the same
            // player-level text.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipOnClassNotMeet, new ErrorDesc.Desc("職業不適合", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new ErrorDesc.Desc("玩家等級不夠", string.Empty, ErrorDesc.DescType.Tips));
            // Resolving and exchanging results follow. The six sort-complete codes each name which
            // bag or storage (items, equipment, gems) was sorted, so they are not interchangeable.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipResolveSuccess, new ErrorDesc.Desc("分解成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeSuccess, new ErrorDesc.Desc("資源兌換成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeFailed, new ErrorDesc.Desc("兌換失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortItemBagComplete, new ErrorDesc.Desc("道具背包整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortEquipBagComplete, new ErrorDesc.Desc("裝備背包整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortItemStorageComplete, new ErrorDesc.Desc("道具倉庫整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortEquipStorageComplete, new ErrorDesc.Desc("裝備倉庫整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemBagComplete, new ErrorDesc.Desc("寶石背包整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemStorageComplete, new ErrorDesc.Desc("寶石倉庫整理完畢", string.Empty, ErrorDesc.DescType.Tips));
            // Item-use refusals: cooldown, not usable, level limit and career limit, all
            // argument-free.
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseInCD, new ErrorDesc.Desc("道具使用CD中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemNotUse, new ErrorDesc.Desc("道具不允許使用", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseLevelLimit, new ErrorDesc.Desc("道具使用等級限制", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseCareerLimit, new ErrorDesc.Desc("道具使用職業限制", string.Empty, ErrorDesc.DescType.Tips));
            // BagItemUseDailyCountLimit takes u,u: the daily cap in {0} and the remaining uses in
            // {1}. A cap of 3 with 0 left reads 今日使用上限3次，剩餘0次. BagItemUseDailyCountSuccess uses
            // the same two slots in the same order with success wording, so the same arguments fit
            // either code.
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseDailyCountLimit, new ErrorDesc.Desc("使用失敗，今日使用上限{0}次，剩餘{1}次", "u,u", ErrorDesc.DescType.Tips));
            // The gem refusals are level mismatch and synthesis failure. BagSortGemTypeNotSame and
            // BagSortGemTypeOnFull cover type mismatch and full sockets. The BagSort prefix is
            // simply the declared name.
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemLevelNotSame, new ErrorDesc.Desc("寶石等級不一致", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new ErrorDesc.Desc("合成失敗", string.Empty, ErrorDesc.DescType.Tips));
            // BagSortEquipChangeError says equipment cannot be changed during combat, despite the
            // sort wording in its name.
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortEquipChangeError, new ErrorDesc.Desc("戰鬥中不能換裝備", string.Empty, ErrorDesc.DescType.Tips));
            // BagEquipResolveQualityError says that only blue-quality gear or better can be
            // resolved. The quality threshold is fixed in the wording.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipResolveQualityError, new ErrorDesc.Desc("藍色以上品質裝備可分解", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemTypeNotSame, new ErrorDesc.Desc("寶石類型不一致", string.Empty, ErrorDesc.DescType.Tips));
            // BagEquipResolvefailed's text gives insufficient money as the reason, so it is more
            // specific than its name suggests.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipResolvefailed, new ErrorDesc.Desc("分解失敗,金錢不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagSortGemTypeOnFull, new ErrorDesc.Desc("該類型的寶石已鑲嵌滿", string.Empty, ErrorDesc.DescType.Tips));
            // BagOpenItemConsumeFailed refuses opening an item whose required cost the player
            // lacks.
            errorDescErrorCode_CHT.Add(ErrorCode.BagOpenItemConsumeFailed, new ErrorDesc.Desc("打開道具的消耗不夠", string.Empty, ErrorDesc.DescType.Tips));
            // BagGainVipReputation inserts the gained noble-rank reputation as one u value.
            errorDescErrorCode_CHT.Add(ErrorCode.BagGainVipReputation, new ErrorDesc.Desc("獲得{0}爵位聲望", "u", ErrorDesc.DescType.Tips));
            // Recasting can be refused for gold, common material or special material, for a
            // non-recastable attribute, for a missing attribute, or for lack of a matching
            // replacement. Each is a fixed text.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRecastGoldNotEnough, new ErrorDesc.Desc("裝備重鑄金錢不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new ErrorDesc.Desc("裝備重鑄普通材料不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new ErrorDesc.Desc("裝備重鑄特殊材料不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipPropNotRecast, new ErrorDesc.Desc("裝備屬性不能被重鑄", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipPropNotExist, new ErrorDesc.Desc("裝備重鑄替換屬性不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipPropNotRelace, new ErrorDesc.Desc("沒有相應的屬性替換", string.Empty, ErrorDesc.DescType.Tips));
            // The refine refusals are slot missing, gold, material and maximum level.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRefineTypeNotExist, new ErrorDesc.Desc("裝備精煉部位不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRefineGoldNotEnough, new ErrorDesc.Desc("裝備精煉金錢不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new ErrorDesc.Desc("裝備精煉材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipRefineHasMax, new ErrorDesc.Desc("裝備精煉已經最大等級", string.Empty, ErrorDesc.DescType.Tips));
            // Honor value and honor maximum level come here. BagEquipHonorCoinNotEnougth, the gold
            // cost of honor growth, appears a few entries later.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipHonorNotEnougth, new ErrorDesc.Desc("榮譽值不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipHonorHasMax, new ErrorDesc.Desc("裝備榮譽最大等級", string.Empty, ErrorDesc.DescType.Tips));
            // BagItemUseExpInDan refuses an exp potion while a stronger one is active.
            // BagItemExpInMax refuses when exp has reached its maximum.
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseExpInDan, new ErrorDesc.Desc("使用失敗，已有更強的經驗藥劑狀態存在", string.Empty, ErrorDesc.DescType.Tips));
            // The title-word collection is full, the effect is already owned, or the word is
            // already owned; three separate codes.
            errorDescErrorCode_CHT.Add(ErrorCode.BagTitleWordIsFull, new ErrorDesc.Desc("詞庫已收集滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagTitleEffectExist, new ErrorDesc.Desc("已擁有該特效", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new ErrorDesc.Desc("裝備榮譽成長金幣不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagTitleWordExist, new ErrorDesc.Desc("已擁有該片語", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemExpInMax, new ErrorDesc.Desc("使用失敗，經驗達到最大值", string.Empty, ErrorDesc.DescType.Tips));
            // BagItemNotNeedUse says the permanent fashion is already owned, so using the item
            // again is unnecessary.
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemNotNeedUse, new ErrorDesc.Desc("您已擁有該永久時裝，無須再使用", string.Empty, ErrorDesc.DescType.Tips));
            // BagEquipNotPlayerLevel states the rule that refine level cannot exceed character
            // level.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipNotPlayerLevel, new ErrorDesc.Desc("裝備精煉等級不能超過人物等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagItemUseDailyCountSuccess, new ErrorDesc.Desc("使用成功，今日使用上限{0}次，剩餘{1}次", "u,u", ErrorDesc.DescType.Tips));
            // The resource exchange failures are split by career, cost, count limit and level,
            // each named after a comma. BagResourceExchangeFailed above is the bare failure.
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeFailedCareer, new ErrorDesc.Desc("兌換失敗,本職業不能兌換", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeFailedCanPay, new ErrorDesc.Desc("兌換失敗,兌換財富不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeFailedLimit, new ErrorDesc.Desc("兌換失敗,已達次數上限", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagResourceExchangeFailedLevel, new ErrorDesc.Desc("兌換失敗,兌換等級不足", string.Empty, ErrorDesc.DescType.Tips));
            // Star-raising: BagEquipStarLvNotOverPlayer only asks the player to raise their
            // character level. The next three cover material, coin and maximum level.
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new ErrorDesc.Desc("請提升角色等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new ErrorDesc.Desc("裝備沖星材料不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipStarCoinNotEnougth, new ErrorDesc.Desc("裝備沖星金錢不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagEquipStarMaxLevel, new ErrorDesc.Desc("裝備沖星最大等級", string.Empty, ErrorDesc.DescType.Tips));
            // BagUseItemButErrorTarget requires another player as the target.
            // BagUseItemOnlyNormalMap limits use to normal maps.
            errorDescErrorCode_CHT.Add(ErrorCode.BagUseItemButErrorTarget, new ErrorDesc.Desc("使用失敗，使用目標只能為其他玩家", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BagUseItemOnlyNormalMap, new ErrorDesc.Desc("使用失敗，只能在普通地圖使用", string.Empty, ErrorDesc.DescType.Tips));
            // BagUseItemKvFailed, FashionPriceExpire and both BuyItem4GrowUp codes read NoData.
            // That includes BuyItem4GrowUpOK, so even this success code shows the literal word.
            errorDescErrorCode_CHT.Add(ErrorCode.BagUseItemKvFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.FashionPriceExpire, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItem4GrowUpOK, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BuyItem4GrowUpNot, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Pet messages: already battling, cooldown not over, skill-type error, skill locked,
            // recast coin and material, recast and replace errors, and pet missing.
            errorDescErrorCode_CHT.Add(ErrorCode.PetHasBattle, new ErrorDesc.Desc("寵物已出戰", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetHasNotCD, new ErrorDesc.Desc("寵物冷卻時間未到", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillTypeError, new ErrorDesc.Desc("寵物技能類型錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillUnLock, new ErrorDesc.Desc("寵物技能未解鎖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillCastCoinNotEnough, new ErrorDesc.Desc("寵物技能洗煉金幣不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillCastMaterialNotEnough, new ErrorDesc.Desc("寵物技能洗煉材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillCastError, new ErrorDesc.Desc("寵物技能洗煉錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillReplaceError, new ErrorDesc.Desc("寵物技能替換錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetNotExistError, new ErrorDesc.Desc("寵物不存在", string.Empty, ErrorDesc.DescType.Tips));
            // Star-raising coin, material and error, then pet already exists. None of them passes
            // amounts.
            errorDescErrorCode_CHT.Add(ErrorCode.PetUpStarCoinNotEnough, new ErrorDesc.Desc("寵物升星金幣不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetUpStarMaterialNotEnough, new ErrorDesc.Desc("寵物升級材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetUpStarError, new ErrorDesc.Desc("寵物升星錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetHasExistError, new ErrorDesc.Desc("寵物已經存在", string.Empty, ErrorDesc.DescType.Tips));
            // Mount messages: mount missing, in combat, pet sleeping, and cannot switch while in
            // combat.
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountNotExist, new ErrorDesc.Desc("坐騎不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasBattle, new ErrorDesc.Desc("戰鬥狀態中,不能上坐騎", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasSleep, new ErrorDesc.Desc("騎寵正在休眠狀態", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountNotSwitch, new ErrorDesc.Desc("戰鬥狀態中,不能切換騎寵", string.Empty, ErrorDesc.DescType.Tips));
            // These entries give the maximum-level texts for pet star-raising and pet equipment
            // enhancement, plus a missing-enhancement and a material refusal.
            errorDescErrorCode_CHT.Add(ErrorCode.PetUpStarMaxLevel, new ErrorDesc.Desc("寵物升星最大等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetEquipStrNotExist, new ErrorDesc.Desc("寵物裝備強化不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetEquipStrMaterialNotEnough, new ErrorDesc.Desc("寵物裝備強化材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetEquipStrMaxLv, new ErrorDesc.Desc("寵物強化裝備最大等級", string.Empty, ErrorDesc.DescType.Tips));
            // Pet naming refusals: duplicate, illegal characters, too short and too long. No
            // bounds are passed, so the length limits do not appear in the text.
            errorDescErrorCode_CHT.Add(ErrorCode.PetNameIsName, new ErrorDesc.Desc("寵物名字重複", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetNameIsNotValidate, new ErrorDesc.Desc("寵物名字包含非法字元", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetNameLenNotEnough, new ErrorDesc.Desc("寵物名字長度不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetNameLenOutMax, new ErrorDesc.Desc("寵物名字超過最大長度", string.Empty, ErrorDesc.DescType.Tips));
            // These cover summoned and recalled state, a mount needing a summoned pet,
            // assist-battle on and off, material for renaming, and the assist cap.
            errorDescErrorCode_CHT.Add(ErrorCode.PetHasShow, new ErrorDesc.Desc("寵物已召喚", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetHasHide, new ErrorDesc.Desc("寵物已收回", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasNotShow, new ErrorDesc.Desc("寵物未召喚,不能上坐騎", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasAssistBattle, new ErrorDesc.Desc("寵物已助戰", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasCancelAssistBattle, new ErrorDesc.Desc("寵物已取消助戰", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetNameMaterialNotEnough, new ErrorDesc.Desc("寵物改名材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetAssistBattleMax, new ErrorDesc.Desc("寵物助戰最大個數", string.Empty, ErrorDesc.DescType.Tips));
            // Rebirth material and maximum, then attribute-upgrade material, prerequisite and
            // coin, and already mounted.
            errorDescErrorCode_CHT.Add(ErrorCode.PetRawMaterialNotEnough, new ErrorDesc.Desc("寵物轉生材料不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetRawMaxLevel, new ErrorDesc.Desc("寵物轉生最大等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetAttaMaterialNotEnough, new ErrorDesc.Desc("寵物屬性提升材料不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetAttaNotAdd, new ErrorDesc.Desc("請先提升寵物屬性", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetAttaCoinNotEnough, new ErrorDesc.Desc("寵物屬性提升金幣不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasOnMount, new ErrorDesc.Desc("已經上坐騎,不能再上坐騎", string.Empty, ErrorDesc.DescType.Tips));
            // Every entry from PetMountHasExpress through PetTaskAcceptmax reads NoData. This run
            // covers mount expression, skill books and pet tasks.
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountHasExpress, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountExpressNotRaw, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetMountExpressNotUpstar, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillBookNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillBookUseSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillHasTargetSkill, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillSourceSkillNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetSkillTypeExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskFreeRefeshNumberLimit, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskFreeRefeshNoMoreTask, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskDontNeedPet, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskNotInList, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskNotExists, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskCheckPetList, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskPetDoingTask, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskNotComplete, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PetTaskAcceptmax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Dungeon entry refusals: level, team-member level, leader has not opened it, count
            // limit, prerequisite task and required item.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapLevelLimit, new ErrorDesc.Desc("進入副本等級不足，請先提升等級吧", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new ErrorDesc.Desc("進入副本隊員等級限制", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapLeaderNotStart, new ErrorDesc.Desc("隊長還沒有開啟該副本", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapCountLimit, new ErrorDesc.Desc("進入副本次數限制", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapNoTaskCond, new ErrorDesc.Desc("進入副本沒前置任務", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapNoItemCond, new ErrorDesc.Desc("進入副本沒所需道具", string.Empty, ErrorDesc.DescType.Tips));
            // Dungeon reset results: refused inside a dungeon, not found, success and failure.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapInCopyMapReset, new ErrorDesc.Desc("在副本中不能重置副本", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapNotFound, new ErrorDesc.Desc("沒有找到相應副本", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapResetSuccess, new ErrorDesc.Desc("副本重置成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapResetFailed, new ErrorDesc.Desc("副本重置失敗", string.Empty, ErrorDesc.DescType.Tips));
            // CopyMapStatusError covers entry to either a plane or a dungeon under one text.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapStatusError, new ErrorDesc.Desc("當前狀態不能進入位元面或者副本", string.Empty, ErrorDesc.DescType.Tips));
            // CopyMapScheduleComplete takes u,u: total stages in {0}, the stage just completed in
            // {1}. Finishing stage 2 of 5 reads 總共有5個進度，成功完成第2進度. Passing the values in reverse
            // would state 2 stages with the 5th done, since the sentence fixes their order.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapScheduleComplete, new ErrorDesc.Desc("總共有{0}個進度，成功完成第{1}進度", "u,u", ErrorDesc.DescType.Tips));
            // Rift entry refusals: plane entry failed, leader not on the same map line, already in
            // a plane, not a rift map, level short and not the leader.
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftBitPlaneFailed, new ErrorDesc.Desc("進入時空裂痕位面失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new ErrorDesc.Desc("和隊長不在同一個地圖線中，進入時空裂痕失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftAlreadyBitMap, new ErrorDesc.Desc("已經在位面中了，不能再進入其它位面", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftNotRiftMap, new ErrorDesc.Desc("不是時空裂痕的地圖", string.Empty, ErrorDesc.DescType.Tips));
            // EnterRiftLevelNotEnough puts the required level into its single u slot, so the
            // threshold is supplied per call.
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftLevelNotEnough, new ErrorDesc.Desc("該時空裂痕需要等級達到{0}級才能進入", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftYouNotLeader, new ErrorDesc.Desc("你不是隊長，不能開啟時空裂痕", string.Empty, ErrorDesc.DescType.Tips));
            // CanDieCount takes the number of deaths still allowed. With 2, the text warns that
            // two more deaths fail the challenge.
            errorDescErrorCode_CHT.Add(ErrorCode.CanDieCount, new ErrorDesc.Desc("再死{0}次，本次挑戰將會失敗", "u", ErrorDesc.DescType.Tips));
            // RiftCollectTips takes the total rifts and then the number repaired, as u,u. With 4
            // and 1 it reads 總裂痕4個，當前已修復1個.
            errorDescErrorCode_CHT.Add(ErrorCode.RiftCollectTips, new ErrorDesc.Desc("總裂痕{0}個，當前已修復{1}個", "u,u", ErrorDesc.DescType.Tips));
            // EnterRiftIntervalTime takes the seconds left before the rift can be entered again,
            // as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftIntervalTime, new ErrorDesc.Desc("{0}秒後，才能再次進入裂痕", "u", ErrorDesc.DescType.Tips));
            // There are two rift-repair completion notices, one for killing the guard and one for
            // collecting shards.
            errorDescErrorCode_CHT.Add(ErrorCode.RiftKillMonsterComplete, new ErrorDesc.Desc("消滅裂痕守衛怪完成裂痕修復", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RiftCollectItemComplete, new ErrorDesc.Desc("採集裂痕碎片完成裂痕修復", string.Empty, ErrorDesc.DescType.Tips));
            // Chaos-battlefield messages: already applied, application success, not open and level
            // short.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDApplyAlready, new ErrorDesc.Desc("已經報名混沌戰場，不可重複報名", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDApplySuccess, new ErrorDesc.Desc("報名混沌戰場成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDNotStart, new ErrorDesc.Desc("混沌戰場活動未開啟", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDLevelNotEnough, new ErrorDesc.Desc("等級不滿足混沌戰場需求", string.Empty, ErrorDesc.DescType.Tips));
            // The about-to-start, started and application-closed announcements are fixed Tips
            // texts with no arguments.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDWillStart, new ErrorDesc.Desc("混沌戰場即將開啟，誰又能成為天下王者，讓我們拭目以待吧！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDAlreadyStart, new ErrorDesc.Desc("群雄逐鹿，劍指天下，混沌戰場現今開啟，勇士們為了榮譽而戰吧！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDAlreadyEnd, new ErrorDesc.Desc("混沌戰場報名已關閉！期待下次開啟！", string.Empty, ErrorDesc.DescType.Tips));
            // Three kill-streak announcements each take s,u: player name and kill count. Which one
            // is sent is decided by the sender; the table only stores three wordings of rising
            // intensity.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDLXKillPlayer1, new ErrorDesc.Desc("玩家{0}勇冠三軍，已經連續殺戮{1}人！！！", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDLXKillPlayer2, new ErrorDesc.Desc("玩家{0}勢不可擋，已經連續殺戮{1}人！！！", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDLXKillPlayer3, new ErrorDesc.Desc("玩家{0}已經天下無敵，連續殺戮數已達{1}人！！！", "s,u", ErrorDesc.DescType.Tips));
            // ActivityHDMapNotTeam forbids teaming inside the activity map.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDMapNotTeam, new ErrorDesc.Desc("活動地圖中，不允許組隊", string.Empty, ErrorDesc.DescType.Tips));
            // ActivityHDKillBossRewardID names the top-damage player through one s. Despite
            // RewardID in its name, no ID is passed.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDKillBossRewardID, new ErrorDesc.Desc("恭喜玩家{0}給混沌魔王造成的傷害總值最高，終級獎勵屬於他！", "s", ErrorDesc.DescType.Tips));
            // ActivityHDGetHonorNumber reports honor gained as one u value.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDGetHonorNumber, new ErrorDesc.Desc("獲得{0}點榮譽", "u", ErrorDesc.DescType.Tips));
            // Entering the chaos battlefield from a dungeon or a plane is refused.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDEnterBattleFailed, new ErrorDesc.Desc("不能從副本或者位面中進入混沌戰場", string.Empty, ErrorDesc.DescType.Tips));
            // EnterCopyMapReputationNotJiShu announces a noble-rank perk: this dungeon run does
            // not count toward the daily limit.
            errorDescErrorCode_CHT.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new ErrorDesc.Desc("爵位福利:本次開啟的副本不計入每日次數限制", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDBattleEnd, new ErrorDesc.Desc("本次混沌戰場即將結束，謝謝你的參與", string.Empty, ErrorDesc.DescType.Tips));
            // The daily honor earned through the chaos battlefield has reached its cap, and the
            // text says no more can be gained.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityHDBattleGetHonorMax, new ErrorDesc.Desc("你本日通過混沌戰場獲得的榮譽已達上限，不能再繼續獲得", string.Empty, ErrorDesc.DescType.Tips));
            // ActivityCityMonsterKillMonsterNumber takes u,u,u: the wave number in {0}, followed
            // by two counts in {1} and {2}, in that order.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new ErrorDesc.Desc("第{0}波進攻怪物已擊殺{1}{2}", "u,u,u", ErrorDesc.DescType.Tips));
            // ActivityCityMonsterNextFresh gives the seconds until the next wave as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityCityMonsterNextFresh, new ErrorDesc.Desc("下一波進攻將在{0}秒後到來", "u", ErrorDesc.DescType.Tips));
            // Treasure already picked up today, then a level threshold for picking up as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new ErrorDesc.Desc("您今天已經拾取過該寶藏，給其他小夥伴留一些吧！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new ErrorDesc.Desc("等級低於{0}級玩家無法拾取寶藏，請加油升級吧！", "u", ErrorDesc.DescType.Tips));
            // The city named in ActivityCityMonsterFreshBoss is fixed in the text rather than
            // passed in.
            errorDescErrorCode_CHT.Add(ErrorCode.ActivityCityMonsterFreshBoss, new ErrorDesc.Desc("最終首領已出現在碧空城", string.Empty, ErrorDesc.DescType.Tips));
            // The dungeon player cap and the daily rift entry cap are fixed texts.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapMaxNum, new ErrorDesc.Desc("副本人數已達上限", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new ErrorDesc.Desc("今日進入時空裂痕次數已達上限", string.Empty, ErrorDesc.DescType.Tips));
            // Choosing to continue farming the dungeon is leader-only, and it also has a general
            // failure text.
            errorDescErrorCode_CHT.Add(ErrorCode.GoonCopyMap_MustBeLeader, new ErrorDesc.Desc("只有隊長才能選擇繼續刷本", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GoonCopyMap_Failed, new ErrorDesc.Desc("選擇繼續刷本失敗", string.Empty, ErrorDesc.DescType.Tips));
            // Cancelling a chaos-battlefield application has a failure text and a success text.
            errorDescErrorCode_CHT.Add(ErrorCode.CancelHDBattleApply_Failed, new ErrorDesc.Desc("退出報名混沌戰場失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CancelHDBattleApply_Success, new ErrorDesc.Desc("退出報名混沌戰場成功", string.Empty, ErrorDesc.DescType.Tips));
            // King-battle messages: no king, closed, map full, already worshipped today, and like
            // failed.
            errorDescErrorCode_CHT.Add(ErrorCode.KingBattleNoKing, new ErrorDesc.Desc("目前沒有王者", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KingBattleNotStart, new ErrorDesc.Desc("活動已經關閉！期待下次開啟！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KingBattleNotHaveQuota, new ErrorDesc.Desc("地圖人數已滿，請稍候再試", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KingGiveFlowerDeny, new ErrorDesc.Desc("今天已經膜拜了王者，請明天再來", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KingGiveFlowerFail, new ErrorDesc.Desc("對王者點贊失敗，請過會再試", string.Empty, ErrorDesc.DescType.Tips));
            // Activity exchange refusals: count reached, outside the time window, invalid exchange
            // number and items short.
            errorDescErrorCode_CHT.Add(ErrorCode.ActExchange_OutOfCount, new ErrorDesc.Desc("已達到最大兌換次數", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActExchange_OutOfTime, new ErrorDesc.Desc("不在兌換活動時間", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActExchange_No_Cfg, new ErrorDesc.Desc("錯誤的兌換號", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActExchange_ItemNotEnough, new ErrorDesc.Desc("需要的道具不足", string.Empty, ErrorDesc.DescType.Tips));
            // KingGiveFlowerSucc is the worship success text. KingGiveFlowerDeny4self refuses the
            // king worshipping themselves.
            errorDescErrorCode_CHT.Add(ErrorCode.KingGiveFlowerSucc, new ErrorDesc.Desc("您膜拜了大神獲得了大神的祝福", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KingGiveFlowerDeny4self, new ErrorDesc.Desc("王者不能膜拜自己", string.Empty, ErrorDesc.DescType.Tips));
            // CopyMap_OnePlayer_LeaveTeam asks the player to leave their team to take on a solo
            // dungeon.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new ErrorDesc.Desc("請退隊挑戰單人本", string.Empty, ErrorDesc.DescType.Tips));
            // CopyMapEffectiveCountLimit through CopyMap_BigGodWeaponCantSweep_Pass all read
            // NoData. WildBoss_OutOfNumberLimit sits among them.
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapEffectiveCountLimit, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapSOS_NotLeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapSOS_NumberLimit, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapSOS_OnlyCopyMap, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WildBoss_OutOfNumberLimit, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapSOS_AgreeSOSReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMapSOS_CompleteReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMap_BigGodWeapon_NeedItem, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CopyMap_BigGodWeaponCantSweep_Pass, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Task codes: maximum accepted, missing, already accepted, level, job, already
            // completed, not accepted, conditions unmet, and accept, update or submit failure.
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_IsMax, new ErrorDesc.Desc("可接任務達到最大上限", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_IsNotExit, new ErrorDesc.Desc("任務不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_IsExit, new ErrorDesc.Desc("已經接取過任務", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_Level, new ErrorDesc.Desc("玩家未達到接取任務的等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_Job, new ErrorDesc.Desc("玩家職業未滿足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_Completed, new ErrorDesc.Desc("已經完成過", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_NotAccept, new ErrorDesc.Desc("未接取該任務", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_NotCondition, new ErrorDesc.Desc("未達到完成條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_AcceptFail, new ErrorDesc.Desc("接收任務失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_UpdateFail, new ErrorDesc.Desc("更新任務失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_SubmitFail, new ErrorDesc.Desc("提交任務失敗", string.Empty, ErrorDesc.DescType.Tips));
            // SettingSaveOk and SettingSaveError sit inside the task group and hold the general
            // save-success and save-failure texts.
            errorDescErrorCode_CHT.Add(ErrorCode.SettingSaveOk, new ErrorDesc.Desc("保存成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SettingSaveError, new ErrorDesc.Desc("保存失敗", string.Empty, ErrorDesc.DescType.Tips));
            // TaskFailed_LoopTaskFail reports that loop-task accepts have run out.
            // TaskFailed_CantAcceptNow reads NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_LoopTaskFail, new ErrorDesc.Desc("環任務接取次數不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TaskFailed_CantAcceptNow, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Activation-code outcomes: success, entered too fast, already used, batch already
            // used, expired, wrong server, exception and not found.
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Succ, new ErrorDesc.Desc("啟動碼領取成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_TooFast, new ErrorDesc.Desc("啟動碼輸入過快", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_Used, new ErrorDesc.Desc("該啟動碼已經使用過了", string.Empty, ErrorDesc.DescType.Tips));
            // ActiveCode_Fail_BatchUsed differs from ActiveCode_Fail_Used: the text says a code
            // from the same batch was already redeemed, not this particular code.
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new ErrorDesc.Desc("同批次的啟動碼已經領取過了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_TimeOut, new ErrorDesc.Desc("啟動碼已經過期", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_ServerID, new ErrorDesc.Desc("啟動碼不能在本服使用", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_Exception, new ErrorDesc.Desc("啟動碼領取異常錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ActiveCode_Fail_NotExist, new ErrorDesc.Desc("該啟動碼不存在", string.Empty, ErrorDesc.DescType.Tips));
            // Awaken-card refusals: career, activation fragments, upgrade fragments, coin,
            // fragment error, maximum level and not activated. The names ending in _Enough carry
            // "not enough" texts.
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenCardClass_Error, new ErrorDesc.Desc("覺醒卡牌職業錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenActiveCard_Enough, new ErrorDesc.Desc("覺醒卡牌啟動碎片不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenUpCard_Enough, new ErrorDesc.Desc("覺醒卡牌升級碎片不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenUpCardCoin_Enough, new ErrorDesc.Desc("覺醒卡牌升級金幣不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenUpCard_Error, new ErrorDesc.Desc("覺醒卡牌升級碎片錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenUpCard_Max, new ErrorDesc.Desc("覺醒卡牌已經最大等級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AwakenCardNotActive, new ErrorDesc.Desc("覺醒卡牌還未啟動", string.Empty, ErrorDesc.DescType.Tips));
            // Sign-in results: success, already signed and cannot sign yet.
            errorDescErrorCode_CHT.Add(ErrorCode.SignIn_Succ, new ErrorDesc.Desc("簽到成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SignIn_Have_Signed, new ErrorDesc.Desc("已經簽過了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SignIn_Can_Not_Signed, new ErrorDesc.Desc("還不能簽", string.Empty, ErrorDesc.DescType.Tips));
            // Phone-binding outcomes: platform bind failure, failure, number bound to another
            // account, number mismatch, role already bound, reward already claimed, not bound, and
            // success.
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Selrifen_Error, new ErrorDesc.Desc("平臺綁定失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Failed, new ErrorDesc.Desc("綁定失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Number_Has_Bind, new ErrorDesc.Desc("手機號碼已綁定其他帳戶", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Number_Is_Different, new ErrorDesc.Desc("帳戶綁定的號碼與輸入不一致", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Role_Has_Bind, new ErrorDesc.Desc("角色已經綁定了手機號", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Has_Get_Award, new ErrorDesc.Desc("角色已經領取了獎勵", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Not_Bind, new ErrorDesc.Desc("帳號還沒綁定手機號", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BindPhone_Bind_Success, new ErrorDesc.Desc("綁定成功", string.Empty, ErrorDesc.DescType.Tips));
            // Mall results: success, bag full, diamonds short, points short, items short,
            // delisted, quantity out of range, failure and bound diamonds short.
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Succ, new ErrorDesc.Desc("購買成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Bag_Full, new ErrorDesc.Desc("背包已滿,請先整理背包", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new ErrorDesc.Desc("鑽石不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Integral_Not_Enough, new ErrorDesc.Desc("積分不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Item_Not_Enough, new ErrorDesc.Desc("道具不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Delay, new ErrorDesc.Desc("道具已下架", string.Empty, ErrorDesc.DescType.Tips));
            // MallBuy_Error_Num states the range 1-999 as literal text. The bounds enforced where
            // this code is sent have to match that sentence by hand.
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_Error_Num, new ErrorDesc.Desc("購買失敗，購買範圍在1-999", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_failed, new ErrorDesc.Desc("購買失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new ErrorDesc.Desc("綁定鑽石不足", string.Empty, ErrorDesc.DescType.Tips));
            // Mysterious-shop messages: list expired, purchase success naming the item as one s,
            // failure, sold out, and manual refresh success.
            errorDescErrorCode_CHT.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new ErrorDesc.Desc("當前商品列表已經過期", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MysteriousShop_BuySuccess, new ErrorDesc.Desc("購買{0}成功", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MysteriousShop_BuyFailed, new ErrorDesc.Desc("購買失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MysteriousShop_NoMore, new ErrorDesc.Desc("該物品已售罄", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MysteriousShop_FreshSuccess, new ErrorDesc.Desc("手動刷新神秘商店成功", string.Empty, ErrorDesc.DescType.Tips));
            // Duel refusals: level, cooldown, target dead, target missing, map disallows duels,
            // different maps, plane entry failure, refusal, and self or target already dueling.
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorLv, new ErrorDesc.Desc("玩家等級不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorCd, new ErrorDesc.Desc("冷卻時間未到", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorDead, new ErrorDesc.Desc("切磋玩家已死亡", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorExist, new ErrorDesc.Desc("切磋玩家不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorMap, new ErrorDesc.Desc("地圖不能切磋", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorMapDiff, new ErrorDesc.Desc("切磋物件與自己地圖不一致", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorEnterBitMap, new ErrorDesc.Desc("進入切磋位面失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorRefuse, new ErrorDesc.Desc("對方拒絕切磋", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorSelfStatus, new ErrorDesc.Desc("自己正在切磋", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorTargetStatus, new ErrorDesc.Desc("對方正在切磋", string.Empty, ErrorDesc.DescType.Tips));
            // BattleLearnFailure, BattleLearnWin and BattleLearnDraw use DescType.Chat with s,s:
            // challenger in {0}, opponent in {1}. The challenger comes first in all three. With A
            // and B, Failure reads A挑戰B失敗, so A is the one who lost.
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnFailure, new ErrorDesc.Desc("{0}挑戰{1}失敗,被打得落花流水,鼻青臉腫", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnWin, new ErrorDesc.Desc("{0}挑戰{1}成功,小樣,打你不費吹灰之力", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnDraw, new ErrorDesc.Desc("{0}與{1}切磋超時,未分勝負", "s,s", ErrorDesc.DescType.Chat));
            // Duel request sent, then blacklist refusals in both directions: the target is on your
            // blacklist, or you are on theirs.
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnSendOut, new ErrorDesc.Desc("請求已發出，等待對方確認", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorTargetInBlack, new ErrorDesc.Desc("對方在你黑名單裡面", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnErrorSelfInBlack, new ErrorDesc.Desc("你在對方黑名單裡面", string.Empty, ErrorDesc.DescType.Tips));
            // BattleLearnKillValue reports the kill-value increase as one u. BattleLearnKillBuff
            // warns that too much kill value adds a punishment buff.
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnKillValue, new ErrorDesc.Desc("你殺戮值增加{0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.BattleLearnKillBuff, new ErrorDesc.Desc("戮值過多,增加天譴懲罰Buff,年輕人小心咯！我真沒嚇唬你！", string.Empty, ErrorDesc.DescType.Tips));
            // Treasure digging: too far from the spot, item is not a treasure map, and dig
            // success.
            errorDescErrorCode_CHT.Add(ErrorCode.Treasure_Not_Right_Pos, new ErrorDesc.Desc("離藏寶位置太遠了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Treasure_Not_Treasure_Map, new ErrorDesc.Desc("該物品不是藏寶圖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Treasure_Dig_Success, new ErrorDesc.Desc("挖寶成功", string.Empty, ErrorDesc.DescType.Tips));
            // Lucky-coin gifting refusals: not your friend, on your blacklist, you on theirs,
            // already given today, friend offline, and their coins full today; then gift success.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new ErrorDesc.Desc("贈送失敗，對方還不是你的好友", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new ErrorDesc.Desc("贈送失敗，對方以被你加入黑名單", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Your_In_BL, new ErrorDesc.Desc("贈送失敗，你已經被對方列入黑名單", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Already_Give, new ErrorDesc.Desc("贈送失敗，今天你已經送過此好友啦~", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Friend_OffLine, new ErrorDesc.Desc("贈送失敗，好友不線上哦", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new ErrorDesc.Desc("贈送失敗，對方今日幸運幣已收集滿，不能再獲得幸運幣啦！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Give_Success, new ErrorDesc.Desc("贈送成功，你贈送了對方一枚幸運幣", string.Empty, ErrorDesc.DescType.Tips));
            // Lucky-coin drawing results: coins used up, not lucky, coin received, lucky, and
            // reward already claimed.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Is_Use_Up, new ErrorDesc.Desc("抽獎失敗，幸運幣用完啦！", string.Empty, ErrorDesc.DescType.Tips));
            // LuckyCoin_You_Are_In_BL has the same text as LuckyCoin_Your_In_BL above.
            // LuckyCoin_You_Are_Not_Friend covers the reverse of LuckyCoin_Not_Your_Friend: the
            // other side has not added you.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new ErrorDesc.Desc("贈送失敗，你已經被對方列入黑名單", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new ErrorDesc.Desc("贈送失敗，對方還沒有加你為好友", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Not_Lucky, new ErrorDesc.Desc("很遺憾你沒有中獎，感謝參與~", string.Empty, ErrorDesc.DescType.Tips));
            // LuckyCoin_You_Gain_Coin names the sender through one s, inside literal angle
            // brackets.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new ErrorDesc.Desc("啦啦啦~你獲得了<{0}>贈送的幸運幣", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Lucky, new ErrorDesc.Desc("中獎啦！中獎啦！中獎啦！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new ErrorDesc.Desc("獎勵已經領取", string.Empty, ErrorDesc.DescType.Tips));
            // LuckyCoin_NotOpen and LuckyCoin_FriendNotOpen both fix the level 20 in their text.
            // They differ only in whose level is short.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_NotOpen, new ErrorDesc.Desc("贈送失敗，您等級不足20級，試試手氣福利還未開啟", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_FriendNotOpen, new ErrorDesc.Desc("贈送失敗，好友的等級不足20級，試試手氣福利還未開啟", string.Empty, ErrorDesc.DescType.Tips));
            // LuckyCoin_OneKeyGiveLuckySuccess confirms a one-key gift to every online friend.
            errorDescErrorCode_CHT.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new ErrorDesc.Desc("成功一鍵贈送當前所有線上好友幸運幣！", string.Empty, ErrorDesc.DescType.Tips));
            // Personality messages: tag cap, empty tag, impression already added today, friend's
            // impressions full, praise already given today, and success texts for praise,
            // impressions and extended info.
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_MaxTags, new ErrorDesc.Desc("您的標籤數已達上限", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Tag_Empty, new ErrorDesc.Desc("標籤為空", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Today_Already_Add_Impress, new ErrorDesc.Desc("今天已經給這個好友添加過印象了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Impress_Full, new ErrorDesc.Desc("好友的印象已滿", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Today_Already_Add_Praise, new ErrorDesc.Desc("今天已經對該玩家點過贊了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Praise_Success, new ErrorDesc.Desc("點贊成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_AddImpress_Success, new ErrorDesc.Desc("添加印象成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_AddExtenInfo_Success, new ErrorDesc.Desc("添加基本資訊成功", string.Empty, ErrorDesc.DescType.Tips));
            // Personality_You_Are_Not_His_Friend and Personality_Not_Friend cover the two
            // directions of a missing friendship, mirroring the LuckyCoin pair.
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new ErrorDesc.Desc("該玩家還沒加你為好友", string.Empty, ErrorDesc.DescType.Tips));
            // Personality_Gain_New_Impression names the player who added the impression through
            // one s.
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Gain_New_Impression, new ErrorDesc.Desc("<{0}>給你添加了新的印象，快去看看吧！", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Not_Friend, new ErrorDesc.Desc("你還沒有加該玩家為好友哦！", string.Empty, ErrorDesc.DescType.Tips));
            // Report success, a once-per-day limit per reported player, and an empty impression
            // refused.
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Report_Success, new ErrorDesc.Desc("舉報成功！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Today_Already_Reported, new ErrorDesc.Desc("一天只能舉報同一玩家一次", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Personality_Impression_Empty, new ErrorDesc.Desc("印象不能為空", string.Empty, ErrorDesc.DescType.Tips));
            // Guild-dungeon messages: opened, closed, not open, activation failure, entry failure,
            // leader-only opening, cooldown, and already active.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Open, new ErrorDesc.Desc("軍團副本開啟啦，快去戰鬥吧，少年！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Close, new ErrorDesc.Desc("軍團副本已經結束了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Not_Open, new ErrorDesc.Desc("軍團副本還沒開啟", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Active_Failed, new ErrorDesc.Desc("啟動軍團副本失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Enter_Failed, new ErrorDesc.Desc("進入軍團副本失敗", string.Empty, ErrorDesc.DescType.Tips));
            // GuildCopy_GuildLevel_limited's text says only the guild leader may open the
            // multi-player guild dungeon. That wording is what gets shown.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_GuildLevel_limited, new ErrorDesc.Desc("只有軍團長才能開啟軍團多人副本", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_CD, new ErrorDesc.Desc("軍團多人副本CD中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildCopy_Already_Active, new ErrorDesc.Desc("軍團副本開啟狀態下不能再次開啟", string.Empty, ErrorDesc.DescType.Tips));
            // RechargeCheckFailCode takes the order number as one s. RechargeCheckCode and
            // RechargeDealCode take s,s: the failure detail inside 【{0}】 and the order number in
            // {1}. With detail X and order 123, the deal text reads 充值處理：失敗【X】，訂單號123. The order
            // number is typed s, so it arrives as a string.
            errorDescErrorCode_CHT.Add(ErrorCode.RechargeCheckFailCode, new ErrorDesc.Desc("充值驗證操作失敗，訂單號{0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RechargeCheckCode, new ErrorDesc.Desc("充值狀態驗證：失敗【{0}】，訂單號{1}", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.RechargeDealCode, new ErrorDesc.Desc("充值處理：失敗【{0}】，訂單號{1}", "s,s", ErrorDesc.DescType.Tips));
            // The two achievement texts begin with a literal % sign. Their argument string is
            // empty, so nothing is substituted and the sign stays part of the stored text.
            errorDescErrorCode_CHT.Add(ErrorCode.AchieveErrorNotExist, new ErrorDesc.Desc("%當前成就不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AchieveErrorNotComplete, new ErrorDesc.Desc("%未完成條件,不能領取成就值", string.Empty, ErrorDesc.DescType.Tips));
            // Noble-rank level short, and reward already claimed.
            errorDescErrorCode_CHT.Add(ErrorCode.VipLevelLimit, new ErrorDesc.Desc("爵位等級不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.VipRewardHaveGet, new ErrorDesc.Desc("已領取過該福利", string.Empty, ErrorDesc.DescType.Tips));
            // Rank-reward results: nothing to claim, failure, cooldown and success.
            errorDescErrorCode_CHT.Add(ErrorCode.GetRankRewardFailedNotItem, new ErrorDesc.Desc("領取失敗，您當前沒有獎勵可領", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GetRankRewardFailed, new ErrorDesc.Desc("領取失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GetRankRewardFailedCDTime, new ErrorDesc.Desc("領取冷卻時間內，請稍候再試", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GetRankRewardSuccess, new ErrorDesc.Desc("領取獎勵成功", string.Empty, ErrorDesc.DescType.Tips));
            // Soul-companion team results: create success and failure, kick failure, exit unknown
            // error, exit success and failure, and dissolve success and failure.
            errorDescErrorCode_CHT.Add(ErrorCode.CreateCompanionSuccess, new ErrorDesc.Desc("創建靈魂夥伴團隊成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CreateCompanionFailed, new ErrorDesc.Desc("創建靈魂夥伴團隊失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KickCompanionMemberFailed, new ErrorDesc.Desc("驅逐團員失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ExitCompanionUnKnowError, new ErrorDesc.Desc("靈魂夥伴退出時未知錯誤", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ExitCompanionSuccess, new ErrorDesc.Desc("退出靈魂夥伴團隊成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ExitCompanionFailed, new ErrorDesc.Desc("退出靈魂夥伴團隊失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ExitAllCompanionSuccess, new ErrorDesc.Desc("解散靈魂夥伴團隊成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.ExitAllCompanionFailed, new ErrorDesc.Desc("解散靈魂夥伴團隊失敗", string.Empty, ErrorDesc.DescType.Tips));
            // InviteFriendFailed names the invitee who already has a team, as one s. The next
            // three name the target who is considering, accepting or refusing the invitation.
            errorDescErrorCode_CHT.Add(ErrorCode.InviteFriendFailed, new ErrorDesc.Desc("{0}已擁有一個團隊", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new ErrorDesc.Desc("{0}正在考慮是否加入團隊", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TargetAgreeYouInvite, new ErrorDesc.Desc("{0}接受了你的團隊邀請", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TargetRefuseYouInvite, new ErrorDesc.Desc("{0}拒絕了你的團隊邀請", "s", ErrorDesc.DescType.Tips));
            // Join success and failure, then the team-dissolved and you-were-kicked notices.
            errorDescErrorCode_CHT.Add(ErrorCode.JoinCompanionSuccess, new ErrorDesc.Desc("加入成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.JoinCompanionFailed, new ErrorDesc.Desc("加入失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.JSCompanionTips, new ErrorDesc.Desc("靈魂夥伴團隊已解散", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.YouBeExitCompanion, new ErrorDesc.Desc("你被驅逐出靈魂夥伴團隊", string.Empty, ErrorDesc.DescType.Tips));
            // Companion-dungeon entry refusals: not a member, member count unmet, members from
            // different teams, leader mismatch, and a party required.
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCopyMapNotMember, new ErrorDesc.Desc("你不是靈魂團隊成員，進入失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new ErrorDesc.Desc("你所在的隊伍成員數量不滿足靈魂副本進入條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCopyMapNotMemberOne, new ErrorDesc.Desc("你所在的隊伍成員不是同一個靈魂團隊成員", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCopyMapNotLeader, new ErrorDesc.Desc("你所在的隊伍隊長不是靈魂團隊的隊長", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCopyMapInTeam, new ErrorDesc.Desc("必須是隊伍才能進入靈魂副本", string.Empty, ErrorDesc.DescType.Tips));
            // Invitation refusals: friend offline, you are blacklisted, and no team created yet.
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionInivteFriendOffline, new ErrorDesc.Desc("目標好友當前不線上，邀請失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionInivteFriendInBlack, new ErrorDesc.Desc("你在對方黑名單中，邀請失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionInivteFriendSelfState, new ErrorDesc.Desc("您尚未建立靈魂夥伴團隊，無法邀請", string.Empty, ErrorDesc.DescType.Tips));
            // Target_JoinCompanionFailed names the player through one s.
            // InviteFriendEnterCompanionFailedLvl takes s,u: name and required level. With A and
            // 30 it reads A等級不足30.
            errorDescErrorCode_CHT.Add(ErrorCode.Target_JoinCompanionFailed, new ErrorDesc.Desc("{0}加入靈魂夥伴團隊失敗", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new ErrorDesc.Desc("{0}等級不足{1}，加入靈魂夥伴團隊失敗", "s,u", ErrorDesc.DescType.Tips));
            // Support summoning: partner offline, partner coming or busy (each naming the partner
            // via s), request sent, and refusals tied to normal maps for the summoner, the
            // destination, the source and the partner.
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionToFriend, new ErrorDesc.Desc("傳送失敗，夥伴當前不線上", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionIscomming, new ErrorDesc.Desc("{0}已接收請求，正在前往途中", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionIsNotcomming, new ErrorDesc.Desc("{0}正在忙碌，暫未趕來", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionInvited, new ErrorDesc.Desc("已向線上夥伴發出支援消息", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCantInviteNotNormalMap, new ErrorDesc.Desc("非普通地圖不能發起召喚", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new ErrorDesc.Desc("目的地不是普通地圖，不能進入", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new ErrorDesc.Desc("不在普通地圖，不能傳送", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new ErrorDesc.Desc("{0}不在普通地圖，暫未趕來", "s", ErrorDesc.DescType.Tips));
            // PK-mode switching is refused on peace maps, on activity maps and under night
            // protection, each with its own text.
            errorDescErrorCode_CHT.Add(ErrorCode.KillModePeaceMap, new ErrorDesc.Desc("和平地圖不能切換PK狀態", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KillModeActivityMap, new ErrorDesc.Desc("活動地圖不能切換PK狀態", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.KillModeNightProtect, new ErrorDesc.Desc("夜間保護模式不能切換PK狀態", string.Empty, ErrorDesc.DescType.Tips));
            // Talent results: maximum level, exp short, must be at maximum level to raise further
            // (as worded), success and failure.
            errorDescErrorCode_CHT.Add(ErrorCode.TalentLevelMax, new ErrorDesc.Desc("天賦已升至滿級", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TalentNeedExpNotEnough, new ErrorDesc.Desc("升級天賦的經驗不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TalentLevelIsNotMax, new ErrorDesc.Desc("滿級才能提升天賦PK狀態", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TalentLevelUpSuccess, new ErrorDesc.Desc("天賦升級成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.TalentLevelUpFailed, new ErrorDesc.Desc("天賦升級失敗", string.Empty, ErrorDesc.DescType.Tips));
            // WarriorTrialBagIsAmostFull states that fewer than five free slots block sweeping.
            // The five is a Chinese numeral inside the sentence, not a slot.
            // WarriorTrialBagIsAmostFullGeneral at the end of this group reads NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialBagIsAmostFull, new ErrorDesc.Desc("背包格子小於五個，請清理背包再掃蕩", string.Empty, ErrorDesc.DescType.Tips));
            // Sweep capped, challenge success, death, timeout, top floor reached, sweep success
            // and failure, general failure, and level short.
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new ErrorDesc.Desc("已掃蕩到最高可掃蕩關卡！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialSuccess, new ErrorDesc.Desc("挑戰成功,請再接再厲", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialPlayerDead, new ErrorDesc.Desc("挑戰失敗，請繼續提升自己的實力吧", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialTimeOut, new ErrorDesc.Desc("挑戰時間到，挑戰失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialMaxMission, new ErrorDesc.Desc("你已經登峰造極啦", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialSweepSuccess, new ErrorDesc.Desc("掃蕩成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialSweepFailed, new ErrorDesc.Desc("掃蕩失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialFailed, new ErrorDesc.Desc("挑戰失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialLevelLimited, new ErrorDesc.Desc("等級不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.WarriorTrialBagIsAmostFullGeneral, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Ladder 1v1 messages: cannot counter-challenge the boss holding a rank, challenge
            // success naming the opponent (s), already being challenged, target busy, challenges
            // used up, and worships used up.
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new ErrorDesc.Desc("不能反擊占榜首領", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new ErrorDesc.Desc("向{0}發起挑戰成功，請等待分配比賽場地！", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new ErrorDesc.Desc("你已經被其它人挑戰了", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new ErrorDesc.Desc("挑戰失敗，對方已經在比賽中", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new ErrorDesc.Desc("今日挑戰次數已經用完", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new ErrorDesc.Desc("今日膜拜次數已經用完", string.Empty, ErrorDesc.DescType.Tips));
            // Ladder1v1_WorShipSuccess takes s,u: name and merit gained. With A and 15 it reads
            // 膜拜A成功，獲得功勳:15. The failure text takes only the name.
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_WorShipSuccess, new ErrorDesc.Desc("膜拜{0}成功，獲得功勳:{1}", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_WorShipFailed, new ErrorDesc.Desc("膜拜{0}失敗", "s", ErrorDesc.DescType.Tips));
            // The countdown in seconds is one u. The notice that someone worshipped you names them
            // through one s. Worshipping yourself is refused.
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new ErrorDesc.Desc("{0}秒後戰鬥開始", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_WorShip_To_You, new ErrorDesc.Desc("{0}在競技場中對您進行膜拜", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new ErrorDesc.Desc("不能膜拜自己", string.Empty, ErrorDesc.DescType.Tips));
            // God-weapon messages: unlock success, failure, items short and already unlocked;
            // level-up success, failure and cost short; locked; skill level-up success, failure
            // and cost short; and weapon or skill at maximum.
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Unlock_Success, new ErrorDesc.Desc("解鎖神器成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Unlock_failed, new ErrorDesc.Desc("解鎖神器失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new ErrorDesc.Desc("解鎖神器所需道具不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Already_Unlock, new ErrorDesc.Desc("神器已經解鎖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_LevelUp_Success, new ErrorDesc.Desc("神器升級成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_LevelUp_Failed, new ErrorDesc.Desc("神器升級失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new ErrorDesc.Desc("神器升級所需消耗不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Is_Lock, new ErrorDesc.Desc("神器還未解鎖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new ErrorDesc.Desc("神器技能升級成功", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new ErrorDesc.Desc("神器技能升級失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new ErrorDesc.Desc("神器技能升級所需消耗不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new ErrorDesc.Desc("該神器等級已經提升到最高", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GodWeapon_Skill_Level_Max, new ErrorDesc.Desc("該神器技能等級已經提升到最高", string.Empty, ErrorDesc.DescType.Tips));
            // Escort messages: team needed, pass missing, daily count used, already
            // solo-escorting, already team-escorting, unknown failure, enough escorts, waiting for
            // map allocation, not open, applied and waiting, task ended, enough robbers, rob pass
            // missing, and waiting for the leader.
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_EnterNeedTeam, new ErrorDesc.Desc("多人護送需要組隊才能進入", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_NoEnoughItem, new ErrorDesc.Desc("沒有足夠的護送證", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_NoEnoughDaily, new ErrorDesc.Desc("該護送今日次數已經用完", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_Already_Solo_Escort, new ErrorDesc.Desc("你當前已經參加了單人護送", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_Already_Team_Escort, new ErrorDesc.Desc("你當前已經參加了多人護送", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_UnKnow_Error, new ErrorDesc.Desc("參加護送失敗", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_HaveMorePlayer_Team, new ErrorDesc.Desc("護送人數已經足夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_Wait_alloc_escortmap, new ErrorDesc.Desc("請耐心等待分配護送地圖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_activity_nostart, new ErrorDesc.Desc("護送活動未開啟", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new ErrorDesc.Desc("報名成功，請等待分配護送地圖", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_request_rob_failed, new ErrorDesc.Desc("該護送任務已經結束", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new ErrorDesc.Desc("劫掠人數已經足夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_NoEnoughRobItem, new ErrorDesc.Desc("沒有足夠的劫掠憑證", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new ErrorDesc.Desc("請等待隊長開啟多人護送", string.Empty, ErrorDesc.DescType.Tips));
            // Escort_EnterLevelLimit takes the required level as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_EnterLevelLimit, new ErrorDesc.Desc("等級不足{0}，進入失敗", "u", ErrorDesc.DescType.Tips));
            // Escort_NoEnoughRobItemWaitLeaveMap explains that the player will be moved out of the
            // escort map automatically after reviving.
            errorDescErrorCode_CHT.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new ErrorDesc.Desc("您沒有足夠的劫掠證，復活成功後將自動傳出護送地圖", string.Empty, ErrorDesc.DescType.Tips));
            // Expedition messages: pet missing, diamonds short, not open, no battle pet, stamina
            // short, duplicate pet, no monster, purchase count short, purchase diamonds short,
            // sweep not cleared, sweep below 3 stars, sweep count short, stars short for a reward,
            // and purchase success.
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Exist, new ErrorDesc.Desc("遠征寵物不存在", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Enough_Diamond, new ErrorDesc.Desc("鑽石不足,不夠購買遠征卷", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Open, new ErrorDesc.Desc("遠征副本未開啟", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Battle, new ErrorDesc.Desc("遠征副本沒有放置出戰寵物", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Phys, new ErrorDesc.Desc("遠征副本體力值不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Repeat, new ErrorDesc.Desc("遠征副本放置出戰寵物重複", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_BattleMonster, new ErrorDesc.Desc("遠征副本沒有放置出戰怪物", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Purc_Num, new ErrorDesc.Desc("遠征副本購買遠征卷次數不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Purc_Diamond, new ErrorDesc.Desc("遠征副本購買遠征卷鑽石不足", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Sweep_Pass, new ErrorDesc.Desc("遠征副本掃蕩未通關", string.Empty, ErrorDesc.DescType.Tips));
            // The 3-star sweep requirement is written into PvePet_Not_Sweep_Score's text, not
            // passed as an argument.
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Sweep_Score, new ErrorDesc.Desc("遠征副本掃蕩未達到3星", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Sweep_Num, new ErrorDesc.Desc("遠征副本掃蕩次數不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Not_Star, new ErrorDesc.Desc("遠征副本領取獎勵星星數量不夠", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvePet_Purc_Succ, new ErrorDesc.Desc("遠征卷購買成功", string.Empty, ErrorDesc.DescType.Tips));
            // Goblin_LeftNum reports the number of thieves left on the map as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.Goblin_LeftNum, new ErrorDesc.Desc("當前地圖還剩{0}個盜寶賊，大家趕快去剿滅他們！！", "u", ErrorDesc.DescType.Tips));
            // Two notices announce that all thieves, or the thief leader, have been wiped out.
            errorDescErrorCode_CHT.Add(ErrorCode.Goblin_AllDead, new ErrorDesc.Desc("盜寶賊已經被成功剿滅！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Goblin_BossDead, new ErrorDesc.Desc("盜寶賊首領已經被成功剿滅！", string.Empty, ErrorDesc.DescType.Tips));
            // Lottery results: card condition unmet, nothing won, item won named as one s, bound
            // gold as one u, and bound diamonds as one u.
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryStarCardCondition, new ErrorDesc.Desc("你當前不滿足占卜核心牌的條件", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotterySuccessButNoItem, new ErrorDesc.Desc("悲劇,你本次什麼也沒有獲得！", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotterySuccessGetItem, new ErrorDesc.Desc("占卜成功，獲得{0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryGetGold, new ErrorDesc.Desc("獲得了{0}綁定金幣", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryGetDiamond, new ErrorDesc.Desc("獲得了{0}綁定鑽石", "u", ErrorDesc.DescType.Tips));
            // From Darkness_EnterCDTime through Darkness_Not_UseItem_SameFloor, every entry reads
            // NoData with Tips.
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_EnterCDTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_WaitAllocInQuenen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_JoinSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_MaxFloor, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_TargetMapError, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_BOSSNotDead, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // System_Error_Unknow, a system-wide code, sits inside the Darkness group and also
            // reads NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.System_Error_Unknow, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_ActivityNoStart, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_PlayerLevel_Low, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_AddPebble_AddMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Quenen_Sort_MC, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Not_UseItem, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Already_In_Floor, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Need_Kill_BOSS, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_SelectCamp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_SelectCampED, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_JoinCamp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_KillMonsterMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_KillMonsterNow, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_CurMapMonsterNumber, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_PointReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The gold and diamond lottery limit and free-reset codes read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryGoldLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryGoldFreeRstTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryGoldFreeLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryDiamondLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryDiamondFreeRstTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryDiamondFreeLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The PvpPet codes, including PvpPet_Purc_Reel_Succ, all read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Reel_Max, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Not_Enough_Coin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_No_Battle_Pet, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_No_Reel, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_City_Occupy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_Repeat, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_Occupy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_Not_City, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_Proc_Time, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_No_Open, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PvpPet_Have_MySelf, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The GuildWar codes, successes and failures alike, read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_OnlyVicLeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_YourGuildNotIn, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_CHUJIASuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_CHUJIAFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildOneZG, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_JingJiaFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_JingJiaSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_JingJiaKengMore, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_OnlyGuildJoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_NotInTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_NotStartBattle, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_CannonInCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_UseCannonSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildSearchFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildLevelNot, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildResNot, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildSearchSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_PrestigeNotEnough, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_SelfGuildResEnough, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The two GuildHome player-count codes and the CrosBattle codes read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuildHome_PlayerEnter, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_CurMaxMapLine, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_AcHasNotOpen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_EnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_AllocLineBusy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_AlreadyCollect, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_AddRecord, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosBattle_AlreadyClose, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Every CrosArena code from CrosArenaTeamNull through CrosArenaGatherBuff reads
            // NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaTeamNull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaNotHeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaNotReady, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaHourseNull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaPlayerNotOnline, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaPlayerActiveing, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaAlreadyStart, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaAlreadyFull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaRefuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaReadyFail, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaKickFail, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaMatchMateTimeOut, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaEnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaAlreadyExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaJoinSucc, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaAlreadyMatch, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaAlreadyGame, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaMatchIng, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaHasNoMatch, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaHasCd, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaHasFull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaHasClose, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaLevelNotEnougth, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosArenaGatherBuff, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The MiscSys, PlayerLevelReward, AngelInvestment and SevenDayMission codes read
            // NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysHasNotSign, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysHasNotCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysHasNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysHasNotEougth, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysHasGetReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysOnlineHasGetReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.MiscSysOnlineNotEnough, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.PlayerLevelRewardHadReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AngelInvestmentBuy_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AngelInvestmentGet_NotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AngelInvestmentGet_NextDay, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SevenDayMission_NotCompletion, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.SevenDayMission_IsFinish, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The GuilExpedition codes and LotteryForTower_NotEnoughMoney read NoData. The
            // GuilExpedition prefix is spelled as declared.
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Quenen_Sort_MC, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_WaitAllocInQuenen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_JoinSuccess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_NextPlayerMore_Wait, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Kill_Score, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Assist_Kill_Score, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Point_Score, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Score_Rate, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_FllowMe, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_GotoPoint, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_PlayerOwnPoint, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_GuildPlayerOwnPoint, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.GuilExpedition_Playergetbuff, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.LotteryForTower_NotEnoughMoney, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The Marriage codes, grouped by letter segments such as B, BQ, C, E, I, M, T, WS and
            // F, all read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Lock, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Map, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Online, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Refuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_TimeOnLess, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Timeout, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_B_Unmarried, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_BQ_Coin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_C_NotFind, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_C_TimeAdvanced, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Coin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Gender, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Level, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Lock, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Map, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Online, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Refuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Single, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_TeamLeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_TeamMemberCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_TimeAdvanced, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_TimeFree, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_E_Timeout, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_I_LevelMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_I_Unmarried, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Gender, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Level, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Lock, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Map, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Online, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_NeedE, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Refuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Single, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Timeout, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_CD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_Offline, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_SelfInGroup, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_SelfInInvalidMap, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_TargetInGroup, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_TargetInInvalidMap, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_T_Unmarried, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_CandyCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_CandyCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_Close, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_FlowerCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_FlowerCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_FromInvalidMap, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_InviteCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_InviteNotTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_NotFriendCountMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_PlayerCountMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // Marriage_M_NotOwner sits among the WS codes, but its position changes nothing about
            // its key.
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_NotOwner, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_InvalidFrom, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_AlreadyIn, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_CannotGetCandy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_NoMoreCandy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_WS_NoMoreFlower, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_M_Married, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Single, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Group, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_OnlyX, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Leader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Another, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Refuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_Exists, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_InvalidFrom, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_NotExists, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.Marriage_F_NotOnline, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The CrosAttachBattle codes read NoData. The entries from CorsAttachBattle_getCoin
            // onward use the Cors spelling exactly as ErrorCode declares it.
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_CurMaxMapLine, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_AcHasNotOpen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_EnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_AllocLineBusy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_AlreadyClose, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_NotLeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_NotTimes, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_EndAuct, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_NoGoods, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CrosAttachBattle_NoAuct, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_getCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_getDiam, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_getBidDiam, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_getGoods, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_NotCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CorsAttachBattle_BeyondMaxCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // The CnText4Boss announcements switch to DescType.Chat. CnText4BossWaring is spelled
            // as declared.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossWaring, new ErrorDesc.Desc("異界首領開始入侵世界，勇士們為了榮譽而戰吧！", string.Empty, ErrorDesc.DescType.Chat));
            // CnText4BossLuckerNotice names the lucky player through one s, inside literal angle
            // brackets.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossLuckerNotice, new ErrorDesc.Desc("幸運玩家：勇士<{0}>在與異界首領的交戰中人品爆發意外拾取了“虛空落物”。", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossDoingNotice, new ErrorDesc.Desc("異界首領的戰鬥正在進行中，勇士們為了榮譽而戰吧", string.Empty, ErrorDesc.DescType.Chat));
            // CnText4BossTopOneNotice is Tips, while the boss announcements around it are Chat.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossTopOneNotice, new ErrorDesc.Desc("拿第一的玩家：勇士<{0}>驍勇善戰，在與異界首領的對抗中作出了傑出貢獻，故此獎勵“虛空王者寶箱", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossSuccEndNotice, new ErrorDesc.Desc("勇士們，你們成功擊退了異界首領，世界恢復了和平。", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossFailEndNotice, new ErrorDesc.Desc("扭曲的虛空發生了異動，異界的首領暫且退去，世界恢復了往昔的寧靜。", string.Empty, ErrorDesc.DescType.Chat));
            // The 30-second gap before the stronger boss appears is fixed in
            // CnText4BossScheduleEndNotice's text.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossScheduleEndNotice, new ErrorDesc.Desc("勇士們，你們成功擊退了一名異界首領，在30秒後更強大的異界首領將會出現在這個戰場，做好準備吧。", string.Empty, ErrorDesc.DescType.Chat));
            // The 5-minute and 1-minute warnings are separate codes with the time written into
            // each sentence, so adding another lead time would need another code.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossFiveMinuteNotice, new ErrorDesc.Desc("異界首領將會在5分鐘後入侵，請勇士們做好應戰準備", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossOneMinuteNotice, new ErrorDesc.Desc("異界首領將會在1分鐘後入侵，請勇士們做好應戰準備", string.Empty, ErrorDesc.DescType.Chat));
            // CnText4BossEndNotice fixes the map's closing at 1 minute after the event ends.
            errorDescErrorCode_CHT.Add(ErrorCode.CnText4BossEndNotice, new ErrorDesc.Desc("異界首領入侵活動已結束，地圖即將在1分鐘後關閉", string.Empty, ErrorDesc.DescType.Chat));
            // CnTextGoblinWarningNotice fixes its delay at 3 minutes inside the text.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinWarningNotice, new ErrorDesc.Desc("傳言，世界各處發現了寶圖盜寶賊的蹤跡，3分鐘後將會暴露他們的行蹤！", string.Empty, ErrorDesc.DescType.Chat));
            // The begin notices 1 to 4 take as many s values as places named: Notice1 takes s,
            // Notice4 takes s,s,s,s. The sender picks the code by place count. In Notice2 to
            // Notice4 the last place is joined by 與, while earlier ones sit side by side in angle
            // brackets.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinBeginNotice1, new ErrorDesc.Desc("傳言，在<{0}>尋覓到了寶圖盜寶賊的蹤跡，消滅他們搶奪他們的寶圖吧。", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinBeginNotice2, new ErrorDesc.Desc("傳言，在<{0}>與<{1}>尋覓到了寶圖盜寶賊的蹤跡，消滅他們搶奪他們的寶圖吧。", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinBeginNotice3, new ErrorDesc.Desc("傳言，在<{0}><{1}>與<{2}>尋覓到了寶圖盜寶賊的蹤跡，消滅他們搶奪他們的寶圖吧。", "s,s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinBeginNotice4, new ErrorDesc.Desc("傳言，在<{0}><{1}><{2}>與<{3}>尋覓到了寶圖盜寶賊的蹤跡，消滅他們搶奪他們的寶圖吧。", "s,s,s,s", ErrorDesc.DescType.Chat));
            // The in-progress notices use the same one-to-four s scheme. Only Notice4 joins its
            // last place with 與; Notice2 and Notice3 put the places side by side.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinInProcessNotice1, new ErrorDesc.Desc("寶圖盜寶賊活動進行中，盜寶賊已經出現在<{0}>各處。", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinInProcessNotice2, new ErrorDesc.Desc("寶圖盜寶賊活動進行中，盜寶賊已經出現在<{0}><{1}>各處。", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinInProcessNotice3, new ErrorDesc.Desc("寶圖盜寶賊活動進行中，盜寶賊已經出現在<{0}><{1}><{2}>各處。", "s,s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinInProcessNotice4, new ErrorDesc.Desc("寶圖盜寶賊活動進行中，盜寶賊已經出現在<{0}><{1}><{2}>與<{3}>各處。", "s,s,s,s", ErrorDesc.DescType.Chat));
            // The goblin end notice and the goblin-leader notice are fixed Chat texts.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinEndNotice, new ErrorDesc.Desc("盜寶賊們消失了蹤跡，寶圖盜寶賊活動結束！", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextGoblinBossNotice, new ErrorDesc.Desc("盜寶賊首領已出現！！！擊敗他們可獲得“黃金藏寶圖匣子”！！", string.Empty, ErrorDesc.DescType.Chat));
            // The three companion buff lines are Chat texts with empty argument strings. The
            // [00ff00] and [-] markers are stored verbatim as part of each string, and the 3%
            // values are fixed.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextCompanion1, new ErrorDesc.Desc("靈魂夥伴1級增益效果：[00ff00]體質+3%[-]", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextCompanion2, new ErrorDesc.Desc("靈魂夥伴2級增益效果：[00ff00]體質、物理防禦、魔法防禦+3%[-]", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextCompanion3, new ErrorDesc.Desc("靈魂夥伴3級增益效果：[00ff00]體質、物理防禦、魔法防禦、神聖傷害、物理傷害、暗影傷害、元素傷害+3%[-]", string.Empty, ErrorDesc.DescType.Chat));
            // CnTextAnswerPlayResult takes u,s: question number in {0} and the chosen option in
            // {1}.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextAnswerPlayResult, new ErrorDesc.Desc("神秘人，第{0}題，選擇{1}。", "u,s", ErrorDesc.DescType.Chat));
            // CnTextAnswerRewardFirst fixes the 3x bonus in its text and takes u,u for extra exp
            // and gold. With 1200 and 300 it reads 額外經驗1200，金幣300. CnTextAnswerRewardLucky uses
            // the same two slots with a 2x bonus.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextAnswerRewardFirst, new ErrorDesc.Desc("恭喜你在本輪“幸運選擇題”中獲得搶答王，收益額外獲得3倍。額外經驗{0}，金幣{1}", "u,u", ErrorDesc.DescType.Chat));
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextAnswerRewardLucky, new ErrorDesc.Desc("恭喜你在本輪“幸運選擇題”中被抽中為幸運玩家，收益額外獲得2倍。額外經驗{0}，金幣{1}", "u,u", ErrorDesc.DescType.Chat));
            // CnTextAnswerPlayNoStart announces that the quiz activity has ended, as a fixed Chat
            // text.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextAnswerPlayNoStart, new ErrorDesc.Desc("幸運選擇題活動已經結束", string.Empty, ErrorDesc.DescType.Chat));
            // CnTextWildBossDead takes s,s: the player in {0} and the field boss in {1}, both in
            // angle brackets.
            errorDescErrorCode_CHT.Add(ErrorCode.CnTextWildBossDead, new ErrorDesc.Desc("勇士<{0}>成功擊退了野外首領<{1}>，並且獲得了大量的財富！", "s,s", ErrorDesc.DescType.Chat));
            // The last five codes, CnReuseReNameItem through CnHolidayActiveNotBeenTime, return to
            // Tips and read NoData.
            errorDescErrorCode_CHT.Add(ErrorCode.CnReuseReNameItem, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CnWingLevelLimit, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CnWingRiseNeedGold, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CnWingNotOk, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_CHT.Add(ErrorCode.CnHolidayActiveNotBeenTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
        }
	}
}
