/*
 * Fills the Simplified Chinese lookup table errorDescErrorCode_CHS, which maps each ErrorCode
 * value to a Desc record, by making one Add call per code in the private static InitErrorCode_CHS.
 * Each Desc holds three things: the display text, a comma-separated string with one letter for
 * each numbered {n} placeholder in that text (string.Empty when the text has none), and a DescType
 * value that picks how the text is shown. Entries are grouped by game feature and cover failures
 * as well as success notices and broadcast lines. The table is a static member shared across the
 * partial ErrorDesc class, so it stays empty until this method has run once.
 */
namespace GameLogic
{
	public partial class ErrorDesc
	{

		/// <summary>
		/// Builds the whole table in one pass of straight-line Add calls, with no branching and no
		/// return value. Because it is private, only code inside ErrorDesc can call it. If
		/// errorDescErrorCode_CHS is a Dictionary, a second call would Add an existing key, throw,
		/// and stop at the first entry. The same would happen on the first call if two entries ever
		/// shared an ErrorCode. Either way the entries after that point would never be added.
		/// </summary>
		private static void InitErrorCode_CHS()
		{
			// ErrorCode.OK gets the literal text "OK", no placeholder letters and DescType.All
			// rather than Tips. Success results can therefore be looked up and shown through the
			// same path as failures.
			errorDescErrorCode_CHS.Add(ErrorCode.OK, new Desc("OK", string.Empty, DescType.All));
			// Opens the general System entries. Most use string.Empty as the second argument
			// because their text has no {n} markers. The text reports that the map transfer found
			// no target waypoint, which it blames on the designer configuration.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapNoWayPt, new Desc("地图传送未找到目标点，策划配置有问题", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapNoMap, new Desc("地图传送未找到目标地图，策划配置有问题", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapFailed, new Desc("切换地图失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemErrorMapCfg, new Desc("地图配置错误", string.Empty, DescType.Tips));
			// The text means "submitted successfully, thank you for your feedback". This group
			// mixes notices of success with real errors, so an ErrorCode in this table does not
			// always mean something went wrong.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemPlayerCoupleBack, new Desc("提交成功，谢谢您的反馈", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new Desc("死亡或者战斗状态不能传送", string.Empty, DescType.Tips));
			// DescType.Popup | DescType.CenterWindow combines two values with a bitwise OR, so
			// DescType must allow several display modes on one Desc. The code that reads it has to
			// test each flag separately, not compare the whole value for equality. The text asks
			// the player not to use illegal helper tools.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemWarning, new Desc("请健康游戏，别使用非法辅助工具", string.Empty, DescType.Popup | DescType.CenterWindow));
			// The Latin letters "CD" are kept inside the Chinese text as written. The message says
			// the map transfer is on cooldown.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemTransferMapCD, new Desc("地图传送CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemNotEnoughMoney, new Desc("金钱不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGatherFailed, new Desc("采集失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGatherSuccess, new Desc("采集成功", string.Empty, DescType.Tips));
			// SystemGettingSuccess and SystemGettingFailed form a success/failure pair for
			// claiming a reward. Both use plain Tips text with no arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingSuccess, new Desc("领取成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed, new Desc("领取失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new Desc("位面中不能切换地图", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemDeadChangeSceneFailed, new Desc("死亡状态下不能切换地图", string.Empty, DescType.Tips));
			// The text says the target map is the same as the current one, so the change fails. It
			// is one of several separate codes for scene-change refusals, alongside the plane and
			// death cases above it.
			errorDescErrorCode_CHS.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new Desc("目标地图与自身所在地图相同，切换地图失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed4NoneGet, new Desc("没有可领取的项", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed4NeedBuy, new Desc("请先购买", string.Empty, DescType.Tips));

			// Starts the Role entries used around character management. The text says a logged-in
			// character cannot be deleted. None of this group takes arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.RoleLoginCannotDelete, new Desc("角色已登录，不能删除", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidName, new Desc("角色名字非法", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidCareer, new Desc("角色职业非法", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidCamp, new Desc("角色阵营非法", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleCreateFailed, new Desc("角色创建失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleCreateNameExist, new Desc("角色名字已经存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RoleChangeNamefailed, new Desc("改名失败", string.Empty, DescType.Tips));
			// The text says the number of created characters exceeds the limit. The limit itself
			// is not in the message, so no placeholder letter is needed.
			errorDescErrorCode_CHS.Add(ErrorCode.RoleNumOutOfRange, new Desc("创建的角色数超过上限", string.Empty, DescType.Tips));
			// Starts the RedEnvelope entries. The text says the chosen recipient of a targeted red
			// envelope is not a player. All entries in this group use string.Empty and Tips.
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Arg_AppointErr, new Desc("指定目标红包的接收着不是玩家", string.Empty, DescType.Tips));
			// The text says the red envelope total cannot be divided evenly. The message carries
			// no numbers, so the caller passes no arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Arg_Rem, new Desc("红包总额不能整除", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Arg_WorldRand, new Desc("随机红包不能保证最低份额", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Arg_GuildNull, new Desc("不在军团中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Arg_Err, new Desc("红包参数错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Not_Send_self, new Desc("不能给自己发红包", string.Empty, DescType.Tips));
			// The text states that the envelope total must be greater than 0. The check itself is
			// done wherever this code is produced; this table only supplies the wording.
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_vaild_Allmoney, new Desc("红包总额必须大于0", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Is_NotDaimond, new Desc("红包只能钻石", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_SY_Null, new Desc("红包已经被抢完了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Has_Taken, new Desc("你已经抢过该红包了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Not_Exist, new Desc("没有该红包", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Guild_Unmatch, new Desc("你不能领取该军团红包", string.Empty, DescType.Tips));
			// RedEnvelope_code_Sucess maps to "red envelope sent successfully". As with the OK
			// entry, a code in this table can stand for success.
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Sucess, new Desc("红包发送成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RedEnvelope_code_Expires, new Desc("红包已经过期", string.Empty, DescType.Tips));
			// Starts the UseSkill entries returned when casting fails, such as an unknown skill,
			// an unlearned skill, cooldown, or missing mana or energy. Most need no arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorSkill, new Desc("没有此技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotLearn, new Desc("没有学习此技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorCombo, new Desc("连击技能错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorGlobalCD, new Desc("公共冷却中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorCD, new Desc("技能冷却中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMp, new Desc("魔法值不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoEnergy, new Desc("能量值不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoUseCounter, new Desc("次数已用尽", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoTarget, new Desc("未找到目标", string.Empty, DescType.Tips));
			// Uses DescType.Hide instead of Tips and a format string with one marker, {0}, matched
			// by the single letter "l". The leading space is part of the text. If it is filled by
			// index like string.Format, a code value of 42 would give " 目标死亡: code = 42".
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetDead, new Desc(" 目标死亡: code = {0}", "l", DescType.Hide));
			// Follows the same layout as UseSkillErrorTargetDead: one "l" letter for the {0} code
			// value, and DescType.Hide. Only the label text, meaning target camp, is different.
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetCamp, new Desc(" 目标阵营: code = {0}", "l", DescType.Hide));
			// The third Hide entry, meaning invalid target. Its one {0} marker again pairs with
			// the single "l" letter.
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTarget, new Desc(" 无效目标: code = {0}", "l", DescType.Hide));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetStatus, new Desc("不能攻击目标", string.Empty, DescType.Tips));
			// Three markers, {0} {1} {2}, pair in order with the three letters "l,f,f". Filled by
			// index, a code of 7 with x 10.5 and y 3.25 would read " 距离太远: code = 7 x = 10.5 y =
			// 3.25". Unlike the three entries above, it uses Tips, not Hide.
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetDist, new Desc(" 距离太远: code = {0} x = {1} y = {2}", "l,f,f", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorSearchType, new Desc("技能目标搜索错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotActive, new Desc("非主动技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new Desc("需要武器", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoRelease, new Desc("不能释放魔法系技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMagic, new Desc("该状态下不能施法", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorActionState, new Desc("该状态不能释放技能", string.Empty, DescType.Tips));
			// The parentheses and commas inside the text are literal characters. They list the
			// states in which dashing is refused: transformed, stunned, frozen.
			errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorInStatus, new Desc("当前状态不能冲刺(包括变形,昏迷,冻结)", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorInCD, new Desc("滑屏技能冷却中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorNoPhys, new Desc("滑屏技能体力不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorDist, new Desc("滑屏技能距离太远", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorBlur, new Desc("不能对虚化目标使用技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTranSkill, new Desc("非变身状态下,不能使用变身后技能", string.Empty, DescType.Tips));
			// Starts the skill-upgrade failures: already at the maximum level, player level too
			// low, not enough materials, and skill cannot be upgraded.
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpMax, new Desc("已升级最大等级，不能升级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpPlayer, new Desc("人物等级不满足技能升级条件，不能升级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpMaterial, new Desc("升级材料不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotUp, new Desc("此技能不能升级", string.Empty, DescType.Tips));
			// BuyItemErrorNone maps to "purchase succeeded" even though its name contains Error.
			// The text, not the name, tells which outcome the code reports.
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNone, new Desc("购买成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNumberLimit, new Desc("购买数量限制", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoWealth, new Desc("购买财富不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoEmptyBag, new Desc("背包已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoThisItem, new Desc("商店没有这件商品", string.Empty, DescType.Tips));
			// Starts the Trade entries for the trading house. They cover missing gold or diamonds,
			// duplicate listings, self-trades, a zero price and listing limits.
			errorDescErrorCode_CHS.Add(ErrorCode.TradeError, new Desc("交易行未知错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeGold, new Desc("没有足够的金币", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeDiamond, new Desc("没有足够的钻石", string.Empty, DescType.Tips));
			// The text says the order already exists and cannot be listed again. Listing the same
			// item twice is refused, and this is the code that reports it.
			errorDescErrorCode_CHS.Add(ErrorCode.TradeHave, new Desc("已经有该订单，不能重复上架", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeDown, new Desc("商品已经被别人购买或者下架", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeNotPutSelf, new Desc("不能卖给自己", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradePlayerNotExist, new Desc("指定的玩家不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeSellMoneyZero, new Desc("出售价钱不能为0", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeSellMax, new Desc("上架数量已经达到最大", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeCDTime, new Desc("距离上次操作时间太短，请过一会儿再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeNotSell, new Desc("该物品不能上架", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeSelled, new Desc("该物品已经售出", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeSelf, new Desc("不能购买自己的东西", string.Empty, DescType.Tips));
			// The failure to delete an order and take the item down is reported with a single code
			// and a single message.
			errorDescErrorCode_CHS.Add(ErrorCode.TradeDelFailed, new Desc("刪除訂單失敗，下架失敗", string.Empty, DescType.Tips));
			// TradeSuccess uses the same "purchase succeeded" text as BuyItemErrorNone. Different
			// keys may carry identical text, so changing one entry's wording does not change the
			// other.
			errorDescErrorCode_CHS.Add(ErrorCode.TradeSuccess, new Desc("购买成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradePutSucc, new Desc("上架成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeDownSucc, new Desc("下架成功", string.Empty, DescType.Tips));
			// The text says splitting a stack for listing is not supported for now and asks the
			// player to sell the whole stack.
			errorDescErrorCode_CHS.Add(ErrorCode.TradeNonSupportSplitTemp, new Desc("对不起，暂时不支持道具拆分上架，请选择全部出售", string.Empty, DescType.Tips));
			// Starts the Mail entries: send failure, attachment extraction failure, full inboxes
			// on either side, blacklist and level checks.
			errorDescErrorCode_CHS.Add(ErrorCode.MailSendFailed, new Desc("邮件发送失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GetMailAttachmentFailed, new Desc("提取附件失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.YourMailMorer, new Desc("你的收件箱已满，请及时提取邮件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TargetInboxFull, new Desc("对方的收件箱已满，不能接收其它邮件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.InYourBlackFriend, new Desc("不能给黑名单的人发送邮件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.YourLevelIsTooLower, new Desc("你的等级过低", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MailTargetNouFound, new Desc("目标不存在", string.Empty, DescType.Tips));
			// QueryItemTipsFailed sits among the mail codes but is about failing to view item
			// details. Where an Add call sits in this list has no effect on lookup, which goes by
			// key.
			errorDescErrorCode_CHS.Add(ErrorCode.QueryItemTipsFailed, new Desc("查看道具信息失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TradeCannotSellToBlackList, new Desc("不能指定交易给黑名单中的玩家", string.Empty, DescType.Tips));
			// Starts the Rune entries: equip conditions not met, missing rune, unequip failure,
			// and not enough slots or materials.
			errorDescErrorCode_CHS.Add(ErrorCode.RuneEmbedOnFailed, new Desc("条件不足，无法穿戴符文", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RuneNotExist, new Desc("符文不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RuneEmbeOffFailed, new Desc("卸载符文失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.NotEnoughRuneGrid, new Desc("没有足够的符文格子", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.NotEnoughRuneMaterial, new Desc("没有足够的材料", string.Empty, DescType.Tips));
			// The text says the rune bag is full and extra runes will be sent by mail. The message
			// reports a result the player gets anyway, not a refusal.
			errorDescErrorCode_CHS.Add(ErrorCode.RuneBagFull, new Desc("符文背包已满，多余符文将通过邮件补发。", string.Empty, DescType.Tips));
			// Starts the Chat entries: cooldown, receiver offline, message too long, chatting with
			// oneself, blacklist, mute period and horn usage limit.
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorCDTime, new Desc("聊天CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorReceiverOffLine, new Desc("对方不在线或跨服中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorMsgTooLong, new Desc("发送信息太长", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorNoSelf, new Desc("不能给自己聊天", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorInBlack, new Desc("在对方的黑名单中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorDenyChatTime, new Desc("聊天禁言时间", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorHornLimit, new Desc("小喇叭使用次数限制", string.Empty, DescType.Tips));
			// One {0} marker pairs with the letter "s". The square brackets around {0} are literal
			// text, not a markup tag. With a quest name filled in, the brackets enclose that name.
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorTaskNosubmit, new Desc("需要完成主线[{0}]任务才能在世界频道聊天", "s", DescType.Tips));
			// One {0} marker pairs with "u". Filled by index, 30 would give "升级到30级" in the text,
			// which tells the player the level at which the daily chat limit is lifted.
			errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorDailyCount, new Desc("今日聊天次数已达上限，升级到{0}级或开通爵位即可解除限制", "u", DescType.Tips));

			// Starts the skill learning and upgrading results, both successes and failures.
			// SkillMoneyNotEnough shares its text "金钱不足" with SystemNotEnoughMoney under a
			// different key.
			errorDescErrorCode_CHS.Add(ErrorCode.SkillUpgradedOK, new Desc("技能升级成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SkillLearnedOK, new Desc("技能学习成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SkillCareerNotMatch, new Desc("技能与玩家职业不符", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SkillMoneyNotEnough, new Desc("金钱不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SkillLevelNotEnough, new Desc("等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SkillMaxLevelLimited, new Desc("技能已达最大学习等级", string.Empty, DescType.Tips));

			// Starts the Friend entries: adding, deleting, offline checks, blacklist and daily
			// intimacy actions.
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddOK, new Desc("添加好友成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddOffline, new Desc("对方不在线、跨服中或者没有此人", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddRedo, new Desc("对方已经是好友", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddInBlackList, new Desc("要添加的好友在黑名单中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddNoSelf, new Desc("不能添加自己为好友", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendDelOK, new Desc("删除好友成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendDelFail, new Desc("删除好友失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendFindCDTime, new Desc("查询附近好友CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendOffline, new Desc("好友不在线或跨服中", string.Empty, DescType.Tips));
			// The text means "once a day, come back tomorrow". It is the refusal for a second
			// intimacy action on the same day.
			errorDescErrorCode_CHS.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new Desc("每天一次,明天再来", string.Empty, DescType.Tips));
			// Two markers pair with "s,i" in order. The angle brackets are literal. Filled by
			// index, a name and 5 would give "和<name>亲密度+5".
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddLoveSucc, new Desc("和<{0}>亲密度+{1}", "s,i", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddFailedFull, new Desc("添加失败,好友已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddFailedBlackFull, new Desc("添加失败,黑名单好友已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FriendAddLoveFailedNotFriend, new Desc("你不是对方的好友", string.Empty, DescType.Tips));

			// Starts the Team entries for invites, requests, leadership and membership. Several
			// messages add the note "或跨服中", meaning the other player may be on another server.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamLeaderOffline, new Desc("队长已离线或跨服中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamInvitorOffline, new Desc("对方已离线或跨服中", string.Empty, DescType.Tips));
			// The full-width parentheses and the text inside them are shown to the player as
			// written. They say the message applies both when inviting and when replying to an
			// invite.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamOppositeHasOverOne, new Desc("（邀请组队时 或 回复对方邀请时）对方已经有队伍了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamOwnSideHasOverOne, new Desc("（申请入队时）你已经有一个队伍了，不能再加入别的队伍", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamMatesLimited, new Desc("队伍人数已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamDisagreeInvitation, new Desc("对方拒绝邀请", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamAgreeInvitation, new Desc("对方接受邀请", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamNotLeader, new Desc("不是队长，不能对队伍操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamMateInviteRepeat, new Desc("邀请组队时 已经是队友", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamMateRequestRepeat, new Desc("申请入队时 已经在队伍中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamDissolved, new Desc("队伍已解散", string.Empty, DescType.Tips));
			// "T出" mixes a Latin letter into the Chinese text as written. It means being kicked
			// out of the team.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamKickOut, new Desc("被T出队伍", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamRequestSendOut, new Desc("请求已发出，等待对方确认", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamMateNotInMembers, new Desc("对方已不在队伍", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamErrorOperate, new Desc("错误队伍操作", string.Empty, DescType.Tips));

			// Two markers pair with "s,s": {0} is filled from the first argument and {1} from the
			// second. The text keeps its leading space. Filled by index, a player name and a
			// legion name announce that the player founded that legion.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateSuccess, new Desc(" 玩家 {0} 创建了军团 {1} ，又有一股新生的力量出现了，难道预示着又一段传奇的开始？", "s,s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailed, new Desc("创建军团失败", string.Empty, DescType.Tips));
			// The level 30 is written directly into the text rather than passed as an argument, so
			// the second argument is string.Empty. Changing the required level means editing this
			// string.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedLevel, new Desc("等级达到30级才能创建军团", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedGold, new Desc("金钱不满足创建军团的条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedName, new Desc("军团名字不满足创建军团的条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedRepeatName, new Desc("军团名字重名", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDeleteFailed, new Desc("解散军团失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDeleteSuccess, new Desc("军团已被解散", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeLeaderSucc, new Desc("军团长移交成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeLeaderFailed, new Desc("军团长移交失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeNoticeSucc, new Desc("修改军团公告成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeNoticeFailed, new Desc("修改军团公告失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildPowerLevelChange, new Desc("您的军团职位发生改变", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildSetPowerLevelSucc, new Desc("设置军团职位成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildSetPowerLevelFailed, new Desc("设置军团职位失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBeKick, new Desc("您已经被移出军团", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildExitSucc, new Desc("退出军团成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildExitFailed, new Desc("退出军团失败", string.Empty, DescType.Tips));
			// GuildAddSucc and GuildAddFailed are a pair built the same way. Each has one "s" for
			// the legion name in {0}, after a leading space.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildAddSucc, new Desc(" 加入军团 {0} 成功", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildAddFailed, new Desc(" 加入军团 {0} 失败", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestAddFailed, new Desc("申请加入军团消息发送失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestAddSucc, new Desc("申请加入军团消息发送成功", string.Empty, DescType.Tips));
			// These recruit messages start with two spaces before {0}. The spaces are part of the
			// text, and each entry has one "s" for a player name.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitRefuse, new Desc("  {0} 拒绝你的军团招募", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitAgree, new Desc("  {0} 同意你的军团招募", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitJoinFailed, new Desc(" 你招募的 {0} 加入军团失败", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitTargetHaveGuild, new Desc("  {0} 已经拥有军团，招募失败", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDealJoinGuildSuccess, new Desc("  {0} 加入军团成功", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDealJoinGuildFailed, new Desc("  {0} 加入军团失败", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildOtherJoinGuildSuccess, new Desc("  {0} 加入军团", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildOtherExitGuildSuccess, new Desc("  {0} 退出军团", "s", DescType.Tips));
			// GuildKickGuildMemberSuccess and GuildKickGuildMemberFailed share the layout " 逐出 {0}
			// 成功/失败", each with one "s" for the name of the member kicked.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildKickGuildMemberSuccess, new Desc(" 逐出 {0} 成功", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildKickGuildMemberFailed, new Desc(" 逐出 {0} 失败", "s", DescType.Tips));
			// TeamNotJoin is added among legion codes. This does no harm, because each entry is
			// found by its ErrorCode key, not by where it sits in the list.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamNotJoin, new Desc("您没有加入队伍", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildNotJoin, new Desc("您没有加入军团", string.Empty, DescType.Tips));
			// One "u" fills {0} with the remaining daily limit. Filled by index, 200 would read
			// "今日剩余上限为 200". GuildDonateSuccess on the next line uses the same layout.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateFailed, new Desc("捐献失败，今日剩余上限为 {0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateSuccess, new Desc("捐献成功，今日剩余上限为 {0}", "u", DescType.Tips));
			// GuildDonateSuccess2 is a separate donation-success code whose text has no
			// remaining-limit number, so its second argument is string.Empty.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateSuccess2, new Desc("捐献成功", string.Empty, DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.TeamGiveLeaderToOffLine, new Desc("不能把队长权限移交给离线队员或跨服中的队员", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamLeaveSuccess, new Desc("成功离开队伍", string.Empty, DescType.Tips));
			// Starts the GuildBattle entries for the legion league: signing up, time windows,
			// power level checks and entering the battlefield.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NoGuild, new Desc("没有军团，不能报名军团联赛", string.Empty, DescType.Tips));
			// One "u" fills the minimum legion level in {0}. Filled by index, 3 gives "低于 3
			// 级的军团不能参加军团联赛".
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_LevelLow, new Desc("低于 {0} 级的军团不能参加军团联赛", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_PowerLvelLow, new Desc("副军团长及以上权限才能报名", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleMore, new Desc("我方进入战场的成员已满，进入失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_SourceLose, new Desc("我方资源点丢失！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NotInTime, new Desc("不在报名时间段", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyRepeat, new Desc("已经报名参加军团联赛，不能重复报名", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_HaveGuildHome, new Desc("已经在本周军团联赛中胜出，不能再参加军团联赛", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplySuccess, new Desc("报名军团联赛争夺成功", string.Empty, DescType.Tips));
			// Here {0} comes first in the text and pairs with one "s". The rest of the message
			// announces that league sign-up is open.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyStart, new Desc("{0} 联赛战报名开启，想要参战的军团长请在军团联赛界面报名！", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyEnd, new Desc("军团联赛战报名关闭！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamLevelLimit, new Desc("副本等级限制，不能发送快捷组队消息", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamCD, new Desc("您刚刚已经发出便捷组队邀请了哟", string.Empty, DescType.Tips));
			// One "s" fills the team leader's name in {0} after a leading space, which tells the
			// player whose team they joined.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamEnterTeam, new Desc(" 您加入了{0}的队伍", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleFailed, new Desc("没有军团，进入战场失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new Desc("当前不能进入军团联赛争夺战场", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new Desc("你不是本次军团联赛争夺的成员，无法进入战场", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new Desc("你的军团权限不满足进入争夺战的条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamStart, new Desc("发起快速组队成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new Desc("副本等级限制，不能加入队伍", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new Desc("请从军团界面中选择进入联赛战场", string.Empty, DescType.Tips));
			// TeamSomeBodyEnterTeam is the notice other members see: one "s" places the new
			// member's name at the start.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamSomeBodyEnterTeam, new Desc(" {0} 加入了队伍", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new Desc("只有队长才能发起快速组队", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameFailed, new Desc("修改军团名字失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameSuccess, new Desc("修改军团名字成功", string.Empty, DescType.Tips));
			// One "u" fills the character limit in {0}, telling the player the legion name is
			// longer than that many characters.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameLong, new Desc("军团名字长度大于 {0} 个字符", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameLeader, new Desc("只有军团长才能更改军团名", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestGuildCDTime, new Desc("加入军团CD中，请稍候再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestGuildCDTime_Target, new Desc("对方在军团CD中，招募失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionFailed, new Desc("增加军团物资失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionToMax, new Desc("今日贡献军团物资已达上限", string.Empty, DescType.Tips));
			// One "u" fills the number of supply points added to the legion.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionSuccess, new Desc("军团物资增加 {0} 点", "u", DescType.Tips));

			// Starts a mixed block of quick team, legion reward, legion task and impeachment
			// codes. They are grouped by feature prefix, not by number.
			errorDescErrorCode_CHS.Add(ErrorCode.QuickJionTeamNotFound, new Desc("快速组队申请队伍不存在.去发起组队等待队友加入吧", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_FuNotOpen, new Desc("神兽召唤培养暂未开放", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_Reward_Get_Failed, new Desc("军团战斗力榜前十的军团才可以领取每日工资", string.Empty, DescType.Tips));
			// One "u" fills the remaining cooldown seconds. Filled by index, 45 gives
			// "召唤CD中，剩余45秒".
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_SummonMonsterCD, new Desc("召唤CD中，剩余{0}秒", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_TargetNotExist, new Desc("目标军团不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_AcceptFailed, new Desc("接取军团任务失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_GetRepeat, new Desc("今日已经领取过了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_PlayerLevelLow, new Desc("你的等级不满足领取工资条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_Failed, new Desc("领取失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_Success, new Desc("领取成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_JieShan, new Desc("目标军团已解散", string.Empty, DescType.Tips));
			// Uses the same layout as GuildHome_SummonMonsterCD: one "u" for the remaining seconds
			// of the cooldown on abandoning a task.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_GiveUpTaskCD, new Desc("放弃任务军团CD中，剩余{0}秒", "u", DescType.Tips));
			// The parentheses name the task type each restriction belongs to: patrol tasks here
			// and scouting tasks in the paired entries.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_Collect_Self, new Desc("只能采集自己军团物品(巡逻任务)", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_Collect_Target, new Desc("只能采集目标军团物品(刺探任务)", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_KillMonster_Self, new Desc("只能击杀自己军团对象(巡逻任务)", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_KillMonster_Target, new Desc("只能击杀目标军团对象(刺探任务)", string.Empty, DescType.Tips));
			// One "u" fills the seconds until the phantom runs away.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_HX_TaoPao, new Desc("幻象将在{0}秒之后逃跑！", "u", DescType.Tips));
			// Starts the impeachment rules: who may start one, whether one already exists, expiry,
			// self-support, the support cap and duplicate support.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new Desc("只有副团长或者精英才能执行操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_NoExist, new Desc("没有人发起弹劾", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_Exist, new Desc("已经有人发起弹劾", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_Timeout, new Desc("弹劾已经过期", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_SupportSelf, new Desc("不能支持自己发起的弹劾", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_SupportMax, new Desc("已经达到支持上限", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_AlreadySupport, new Desc("不能重复支持同一弹劾", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_CantOp, new Desc("目前不能弹劾团长", string.Empty, DescType.Tips));
			// TeamFail4meInCopy and TeamFail4RoleInCopy split the same refusal between yourself
			// and the invited player being in an instanced dungeon.
			errorDescErrorCode_CHS.Add(ErrorCode.TeamFail4meInCopy, new Desc("自己在一个独立的副本中，不能被组为队员", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamFail4RoleInCopy, new Desc("被邀请玩家在一个独立副本中，不能被组为队员", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TeamFail4UrlFailed, new Desc("该条申请链接已失效", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_JieShan_NotExist, new Desc("没有敌对目标军团，暂时无法接取", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_Op_Deny, new Desc("你无权进行该操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTecSkill_FatherTecSkillNotEnoughLv, new Desc("需要军团科技开启该功能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTec_CallMonsterNumberNotEnough, new Desc("召唤军团神兽次数不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTec_CallMonsterErrorMap, new Desc("神兽只能在特定地图召唤", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildTec_GUILD_FEAST_NOT_OPEN, new Desc("不是宴席时间或军团科技未开启", string.Empty, DescType.Tips));
			// The text is about needing at least one point in the last legion tech skill. The
			// entry is found by its key alone, whatever the key's name.
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_notJoinGuild, new Desc("需要军团科技末尾技能至少1点才能开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_WinebottleIsMax, new Desc("已刷新到最高品质", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_DrinkWineOver, new Desc("喝酒次数已用完", string.Empty, DescType.Tips));
			// Bracketed tags and "[-]" are embedded in the text and nest in pairs: each opening
			// tag is closed by a later "[-]". Edits must keep them balanced. One "u" fills {0},
			// for example 3 remaining drinks.
			errorDescErrorCode_CHS.Add(ErrorCode.Guild_DrinkRemaindBenifitNumber, new Desc("[ffffff]今日还可蹭酒[ff0000]{0}[-]次[-]", "u", DescType.Tips));

			// Starts the Bag entries for inventory slots, equipping, sorting, item use, resolve,
			// recast, refine, honor and star-up.
			errorDescErrorCode_CHS.Add(ErrorCode.BagSlotOverConfigMax, new Desc("背包格子已经最大", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new Desc("装备已经强化到最大等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new Desc("背包开格子失败，金钱不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new Desc("背包开格子失败，等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagAddGoodsToBagFailed, new Desc("增加物品失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipOnClassNotMeet, new Desc("职业不适合", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new Desc("玩家等级不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolveSuccess, new Desc("分解成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeSuccess, new Desc("资源兑换成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailed, new Desc("兑换失败", string.Empty, DescType.Tips));
			// The six BagSort...Complete entries report which bag or storage finished sorting:
			// items, equipment or gems, in the bag or in storage.
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortItemBagComplete, new Desc("道具背包整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipBagComplete, new Desc("装备背包整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortItemStorageComplete, new Desc("道具仓库整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipStorageComplete, new Desc("装备仓库整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemBagComplete, new Desc("宝石背包整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemStorageComplete, new Desc("宝石仓库整理完毕", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseInCD, new Desc("道具使用CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemNotUse, new Desc("道具不允许使用", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseLevelLimit, new Desc("道具使用等级限制", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseCareerLimit, new Desc("道具使用职业限制", string.Empty, DescType.Tips));
			// Two markers pair with "u,u". Filled by index, a daily cap of 5 with 2 uses left
			// gives "使用失败，今日使用上限 5 次，剩余 2 次".
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseDailyCountLimit, new Desc("使用失败，今日使用上限 {0} 次，剩余 {1} 次", "u,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemLevelNotSame, new Desc("宝石等级不一致", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new Desc("合成失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipChangeError, new Desc("战斗中不能换装备", string.Empty, DescType.Tips));
			// The text says only equipment of blue quality or higher can be broken down. That rule
			// lives in the wording, so the message needs no argument.
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolveQualityError, new Desc("蓝色以上品质装备可分解", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemTypeNotSame, new Desc("宝石类型不一致", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolvefailed, new Desc("分解失败,金钱不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemTypeOnFull, new Desc("该类型的宝石已镶嵌满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagOpenItemConsumeFailed, new Desc("打开道具的消耗不够", string.Empty, DescType.Tips));
			// One "u" fills the amount of title reputation gained, after a leading space.
			errorDescErrorCode_CHS.Add(ErrorCode.BagGainVipReputation, new Desc(" 获得{0}爵位声望", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastGoldNotEnough, new Desc("装备重铸金钱不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new Desc("装备重铸普通材料不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new Desc("装备重铸特殊材料不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotRecast, new Desc("装备属性不能被重铸", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotExist, new Desc("装备重铸替换属性不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotRelace, new Desc("没有相应的属性替换", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineTypeNotExist, new Desc("装备精炼部位不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineGoldNotEnough, new Desc("装备精炼金钱不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new Desc("装备精炼材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineHasMax, new Desc("装备精炼已经最大等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorNotEnougth, new Desc("荣誉值不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorHasMax, new Desc("装备荣誉最大等级", string.Empty, DescType.Tips));
			// The text says use failed because a stronger experience potion effect already exists.
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseExpInDan, new Desc("使用失败，已有更强的经验药剂状态存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagTitleWordIsFull, new Desc("词库已收集满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagTitleEffectExist, new Desc("已拥有该特效", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new Desc("装备荣誉成长金币不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagTitleWordExist, new Desc("已拥有该词组", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemExpInMax, new Desc("使用失败，经验达到最大值", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemNotNeedUse, new Desc("您已拥有该永久时装，无须再使用", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipNotPlayerLevel, new Desc("装备精炼等级不能超过人物等级", string.Empty, DescType.Tips));
			// This success counterpart of BagItemUseDailyCountLimit uses the same "u,u" layout,
			// with the daily cap in {0} and the uses left in {1}.
			errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseDailyCountSuccess, new Desc("使用成功，今日使用上限 {0} 次，剩余 {1} 次", "u,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedCareer, new Desc("兑换失败,本职业不能兑换", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedCanPay, new Desc("兑换失败,兑换财富不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedLimit, new Desc("兑换失败,已达次数上限", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedLevel, new Desc("兑换失败,兑换等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new Desc("请提升角色等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new Desc("装备冲星材料不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarCoinNotEnougth, new Desc("装备冲星金钱不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarMaxLevel, new Desc("装备冲星已满级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemButErrorTarget, new Desc("使用失败，使用目标只能为其他玩家", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemOnlyNormalMap, new Desc("使用失败，只能在普通地图使用", string.Empty, DescType.Tips));
			// The text says the current kill value is 0, so the item does not need to be used.
			errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemKvFailed, new Desc("当前杀戮值为0不需要再使用！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.FashionPriceExpire, new Desc("当前时装价格已经过期，请重试", string.Empty, DescType.Tips));

			// Starts the growth pack and Pet entries, covering battle state, skills, star-up,
			// equipment strengthening, naming, mounts, rebirth, attributes and pet tasks.
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItem4GrowUpOK, new Desc("成功开启成长礼包", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BuyItem4GrowUpNot, new Desc("已经开启过成长礼包，不能重复操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetHasBattle, new Desc("宠物已出战", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetHasNotCD, new Desc("宠物冷却时间未到", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillTypeError, new Desc("宠物技能类型错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillUnLock, new Desc("宠物技能未解锁", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastCoinNotEnough, new Desc("宠物技能洗炼金币不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastMaterialNotEnough, new Desc("宠物技能洗炼材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastError, new Desc("宠物技能洗炼错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillReplaceError, new Desc("宠物技能替换错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetNotExistError, new Desc("宠物不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarCoinNotEnough, new Desc("宠物升星金币不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarMaterialNotEnough, new Desc("宠物升级材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarError, new Desc("宠物升星错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetHasExistError, new Desc("宠物已经存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountNotExist, new Desc("坐骑不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasBattle, new Desc("战斗状态中,不能上坐骑", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasSleep, new Desc("骑宠正在休眠状态", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountNotSwitch, new Desc("战斗状态中,不能切换骑宠", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarMaxLevel, new Desc("宠物升星最大等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrNotExist, new Desc("宠物装备强化不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrMaterialNotEnough, new Desc("宠物装备强化材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrMaxLv, new Desc("宠物强化装备最大等级", string.Empty, DescType.Tips));
			// The pet naming rules come as four separate codes: duplicate name, illegal
			// characters, too short and too long. Each has fixed text with no arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.PetNameIsName, new Desc("宠物名字重复", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetNameIsNotValidate, new Desc("宠物名字包含非法字符", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetNameLenNotEnough, new Desc("宠物名字长度不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetNameLenOutMax, new Desc("宠物名字超过最大长度", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetHasShow, new Desc("宠物已召唤", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetHasHide, new Desc("宠物已收回", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasNotShow, new Desc("宠物未召唤,不能上坐骑", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasAssistBattle, new Desc("宠物已助战", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasCancelAssistBattle, new Desc("宠物已取消助战", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetNameMaterialNotEnough, new Desc("宠物改名材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetAssistBattleMax, new Desc("宠物助战最大个数", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetRawMaterialNotEnough, new Desc("宠物转生材料不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetRawMaxLevel, new Desc("宠物转生最大等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetAttaMaterialNotEnough, new Desc("宠物属性提升材料不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetAttaNotAdd, new Desc("请先提升宠物属性", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetAttaCoinNotEnough, new Desc("宠物属性提升金币不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasOnMount, new Desc("已经上坐骑,不能再上坐骑", string.Empty, DescType.Tips));
			// The timed-mount entries that follow say expired or time-limited mounts cannot be
			// reborn or upgraded in stars.
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasExpress, new Desc("坐骑已经过期", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountExpressNotRaw, new Desc("限时坐骑不能转生", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetMountExpressNotUpstar, new Desc("限时坐骑不能升星", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillBookNotExist, new Desc("宠物技能书不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillBookUseSuccess, new Desc("宠物技能书使用成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillHasTargetSkill, new Desc("已有相同技能，不能再使用了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillSourceSkillNotExist, new Desc("宠物被替换的技能不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetSkillTypeExist, new Desc("已有同类型技能，不能再使用了", string.Empty, DescType.Tips));
			// Starts the pet task entries: free refresh limit, no tasks, pet not allowed, task not
			// owned or missing, pet busy, task incomplete and the accept cap.
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskFreeRefeshNumberLimit, new Desc("免费次数已经用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskFreeRefeshNoMoreTask, new Desc("没有可用任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskDontNeedPet, new Desc("该任务不能派遣宠物", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskNotInList, new Desc("未获得该任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskNotExists, new Desc("该任务不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskCheckPetList, new Desc("请派遣宠物", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskPetDoingTask, new Desc("宠物在忙别的任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskNotComplete, new Desc("任务还未完成，不能领取奖励", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PetTaskAcceptmax, new Desc("已达最大接取数量", string.Empty, DescType.Tips));

			// Starts the CopyMap entries for dungeons: level and team checks, entry counts,
			// prerequisites, resets and state checks.
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapLevelLimit, new Desc("进入副本等级不足，请先提升等级吧", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new Desc("进入副本队员等级限制", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapLeaderNotStart, new Desc("队长还没有开启该副本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapCountLimit, new Desc("进入副本次数限制", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNoTaskCond, new Desc("进入副本没前置任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNoItemCond, new Desc("道具不足，无法进入副本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapInCopyMapReset, new Desc("在副本中不能重置副本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNotFound, new Desc("没有找到相应副本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapResetSuccess, new Desc("副本重置成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapResetFailed, new Desc("副本重置失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapStatusError, new Desc("当前状态不能进入位面或者副本", string.Empty, DescType.Tips));
			// Two markers pair with "u,u": {0} is the total number of stages and {1} the one just
			// completed. Filled by index, 4 and 2 give " 总共有4个进度，成功完成第2进度".
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapScheduleComplete, new Desc(" 总共有{0}个进度，成功完成第{1}进度", "u,u", DescType.Tips));
			// Starts the Rift entries for the time-rift plane: entry failures, team leader checks,
			// level and interval limits.
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftBitPlaneFailed, new Desc("进入时空裂痕位面失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new Desc("和队长不在同一个地图线中，进入时空裂痕失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftAlreadyBitMap, new Desc("已经在位面中了，不能再进入其它位面", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftNotRiftMap, new Desc("不是时空裂痕的地图", string.Empty, DescType.Tips));
			// One "u" fills the required level in {0}.
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftLevelNotEnough, new Desc(" 该时空裂痕需要等级达到{0}级才能进入", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftYouNotLeader, new Desc("你不是队长，不能开启时空裂痕", string.Empty, DescType.Tips));
			// One "u" fills how many more deaths are allowed before the challenge fails.
			errorDescErrorCode_CHS.Add(ErrorCode.CanDieCount, new Desc(" 再死{0}次，本次挑战将会失败", "u", DescType.Tips));
			// Two "u" values give total rifts and repaired rifts. Filled by index, 5 and 3 give "
			// 总裂痕 5 个，当前已修复 3 个".
			errorDescErrorCode_CHS.Add(ErrorCode.RiftCollectTips, new Desc(" 总裂痕 {0} 个，当前已修复 {1} 个", "u,u", DescType.Tips));
			// One "u" fills the seconds to wait before entering a rift again.
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftIntervalTime, new Desc(" {0}秒后，才能再次进入裂痕", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RiftKillMonsterComplete, new Desc("消灭裂痕守卫怪完成裂痕修复", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RiftCollectItemComplete, new Desc("采集裂痕碎片完成裂痕修复", string.Empty, DescType.Tips));

			// Starts the ActivityHD battlefield event entries: sign-up, start and end
			// announcements, team restrictions and honor rewards.
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDApplyAlready, new Desc("已经报名战场，不可重复报名", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDApplySuccess, new Desc("报名战场成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDNotStart, new Desc("战场活动未开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLevelNotEnough, new Desc("等级不满足战场需求", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDWillStart, new Desc("战场即将开启，谁又能成为天下王者，让我们拭目以待吧！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDAlreadyStart, new Desc("群雄逐鹿，剑指天下，战场现今开启，勇士们为了荣誉而战吧！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDAlreadyEnd, new Desc("战场报名已关闭！期待下次开启！", string.Empty, DescType.Tips));
			// The three kill-streak announcements all use "s,u": the player name in {0} and the
			// streak count in {1}. Which of the three tiers is used is decided where these codes
			// are produced.
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer1, new Desc("玩家 {0} 勇冠三军，已经连续杀戮 {1} 人！！！", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer2, new Desc("玩家 {0} 势不可挡，已经连续杀戮 {1} 人！！！", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer3, new Desc("玩家 {0} 已经天下无敌，连续杀戮数已达 {1} 人！！！", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDMapNotTeam, new Desc("活动地图中，不允许组队", string.Empty, DescType.Tips));
			// One "s" fills the name of the player who dealt the most damage to the boss.
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDKillBossRewardID, new Desc("恭喜玩家 {0} 给魔王造成的伤害总值最高，终级奖励属于他！", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDGetHonorNumber, new Desc("获得 {0} 点荣誉", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDEnterBattleFailed, new Desc("不能从副本或者位面中进入战场", string.Empty, DescType.Tips));
			// The text is a title perk notice: this dungeon opening does not count toward the
			// daily limit. It is a notice, not a refusal.
			errorDescErrorCode_CHS.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new Desc("爵位福利:本次开启的副本不计入每日次数限制", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDBattleEnd, new Desc("本次战场即将结束，谢谢你的参与", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDBattleGetHonorMax, new Desc("你本日通过战场获得的荣誉已达上限，不能再继续获得", string.Empty, DescType.Tips));

			// Three "u" letters fill {0} {1} {2} in order. Filled by index, wave 2 with 15 kills
			// and 20 gives "第 2 波进攻怪物已击杀 15(20)".
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new Desc("第 {0} 波进攻怪物已击杀 {1}({2})", "u,u,u", DescType.Tips));
			// One "u" fills the seconds until the next wave arrives.
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterNextFresh, new Desc("下一波进攻将在 {0} 秒后到来", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new Desc("您今天已经拾取过该宝藏，给其他小伙伴留一些吧！", string.Empty, DescType.Tips));
			// One "u" fills the minimum level for picking up the treasure.
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new Desc("等级低于 {0} 级玩家无法拾取宝藏，请加油升级吧！", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterFreshBoss, new Desc("最终首领已出现在碧空城", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapMaxNum, new Desc("副本人数已达上限", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new Desc("今日进入时空裂痕次数已达上限", string.Empty, DescType.Tips));

			// GoonCopyMap entries cover choosing to run the dungeon again. CancelHDBattleApply
			// gives the result of leaving the battlefield sign-up.
			errorDescErrorCode_CHS.Add(ErrorCode.GoonCopyMap_MustBeLeader, new Desc("只有队长才能选择继续刷本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GoonCopyMap_Failed, new Desc("选择继续刷本失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CancelHDBattleApply_Failed, new Desc("退出报名战场失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CancelHDBattleApply_Success, new Desc("退出报名战场成功", string.Empty, DescType.Tips));

			// Starts the King battle and ActExchange entries: no current king, event closed, map
			// full, daily worship limits, and exchange count, time, id and item checks.
			errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNoKing, new Desc("目前没有王者", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNotStart, new Desc("活动已经关闭！期待下次开启！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNotHaveQuota, new Desc("地图人数已满，请稍候再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerDeny, new Desc("今天已经膜拜了王者，请明天再来", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerFail, new Desc("对王者点赞失败，请过会再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_OutOfCount, new Desc("已达到最大兑换次数", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_OutOfTime, new Desc("不在兑换活动时间", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_No_Cfg, new Desc("错误的兑换号", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_ItemNotEnough, new Desc("需要的道具不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerSucc, new Desc("您膜拜了大神获得了大神的祝福", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerDeny4self, new Desc("王者不能膜拜自己", string.Empty, DescType.Tips));

			// Starts further dungeon entries: leaving the team for solo dungeons, the daily reward
			// count, SOS help requests and their rewards, wild boss limits and sweep conditions.
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new Desc("请退队挑战单人本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapEffectiveCountLimit, new Desc("今日收益次数已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapSOS_NotLeader, new Desc("只有队长才能发起此操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapSOS_NumberLimit, new Desc("今天求助次数已经用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapSOS_OnlyCopyMap, new Desc("只有副本才能发起操作", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WildBoss_OutOfNumberLimit, new Desc("已达到野外BOSS最大收益次数", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapSOS_AgreeSOSReward, new Desc("恭喜您获得情义系统响应奖励", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMapSOS_CompleteReward, new Desc("恭喜您获得情义系统额外奖励", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMap_BigGodWeapon_NeedItem, new Desc("副本所需的物品数量不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CopyMap_BigGodWeaponCantSweep_Pass, new Desc("副本扫荡未通关", string.Empty, DescType.Tips));

			// Starts the Task failure entries for accepting, updating and submitting quests. Each
			// has fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsMax, new Desc("可接任务达到最大上限", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsNotExit, new Desc("任务不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsExit, new Desc("已经接取过任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Level, new Desc("玩家未达到接取任务的等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Job, new Desc("玩家职业未满足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Completed, new Desc("已经完成过", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_NotAccept, new Desc("未接取该任务", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_NotCondition, new Desc("未达到完成条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_AcceptFail, new Desc("接收任务失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_UpdateFail, new Desc("更新任务失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_SubmitFail, new Desc("提交任务失败", string.Empty, DescType.Tips));

			// SettingSaveOk and SettingSaveError report the result of saving settings. The two
			// loop and time-window task failures follow them.
			errorDescErrorCode_CHS.Add(ErrorCode.SettingSaveOk, new Desc("保存成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SettingSaveError, new Desc("保存失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_LoopTaskFail, new Desc("环任务接取次数不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_CantAcceptNow, new Desc("当前时间不能接取该任务", string.Empty, DescType.Tips));

			// Starts the ActiveCode entries for redeeming activation codes: success, input too
			// fast, already used, batch used, expired, wrong server, exception and not found.
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Succ, new Desc("激活码领取成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_TooFast, new Desc("激活码输入过快", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_Used, new Desc("该激活码已经使用过了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new Desc("同批次的激活码已经领取过了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_TimeOut, new Desc("激活码已经过期", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_ServerID, new Desc("激活码不能在本服使用", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_Exception, new Desc("激活码领取异常错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_NotExist, new Desc("该激活码不存在", string.Empty, DescType.Tips));

			// Starts the awakening card entries: wrong class, not enough fragments or gold, wrong
			// fragments, maximum level and not yet activated.
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenCardClass_Error, new Desc("觉醒卡牌职业错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenActiveCard_Enough, new Desc("觉醒卡牌激活碎片不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Enough, new Desc("觉醒卡牌升级碎片不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCardCoin_Enough, new Desc("觉醒卡牌升级金币不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Error, new Desc("觉醒卡牌升级碎片错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Max, new Desc("觉醒卡牌已经最大等级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AwakenCardNotActive, new Desc("觉醒卡牌还未激活", string.Empty, DescType.Tips));

			// Sign-in results: success, already signed, and not yet allowed.
			errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Succ, new Desc("签到成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Have_Signed, new Desc("已经签过了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Can_Not_Signed, new Desc("还不能签", string.Empty, DescType.Tips));

			// Starts the phone binding entries: platform failure, general failure, number already
			// bound, number mismatch, role already bound, reward already claimed, not bound and
			// success.
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Selrifen_Error, new Desc("平台绑定失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Failed, new Desc("绑定失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Number_Has_Bind, new Desc("手机号码已绑定其他账户", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Number_Is_Different, new Desc("账户绑定的号码与输入不一致", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Role_Has_Bind, new Desc("角色已经绑定了手机号", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Has_Get_Award, new Desc("角色已经领取了奖励", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Not_Bind, new Desc("账号还没绑定手机号", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Bind_Success, new Desc("绑定成功", string.Empty, DescType.Tips));
	
			// Starts the Mall purchase entries: success, full bag, missing currency or items, item
			// removed, bad quantity and general failure.
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Succ, new Desc("购买成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Bag_Full, new Desc("背包已满,请先整理背包", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new Desc("钻石不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Integral_Not_Enough, new Desc("积分不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Item_Not_Enough, new Desc("道具不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Delay, new Desc("道具已下架", string.Empty, DescType.Tips));
			// The allowed purchase range 1-999 is written directly into the text, so it takes no
			// arguments. Changing the range means editing this string.
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Error_Num, new Desc("购买失败，购买范围在1-999", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_failed, new Desc("购买失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new Desc("绑定钻石不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new Desc("当前商品列表已经过期", string.Empty, DescType.Tips));
			// One "s" fills the bought item's name in the mystery shop success message.
			errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_BuySuccess, new Desc("购买 {0} 成功", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_BuyFailed, new Desc("购买失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_NoMore, new Desc("该物品已售罄", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_FreshSuccess, new Desc("手动刷新神秘商店成功", string.Empty, DescType.Tips));

			// Starts the BattleLearn duel entries: level, cooldown, death, existence, map checks,
			// refusals, busy states and blacklist.
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorLv, new Desc("玩家等级不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorCd, new Desc("冷却时间未到", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorDead, new Desc("切磋玩家已死亡", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorExist, new Desc("切磋玩家不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorMap, new Desc("地图不能切磋", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorMapDiff, new Desc("切磋对象与自己地图不一致", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorEnterBitMap, new Desc("进入切磋位面失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorRefuse, new Desc("对方拒绝切磋", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorSelfStatus, new Desc("自己正在切磋", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorTargetStatus, new Desc("对方正在切磋", string.Empty, DescType.Tips));
			// The duel result lines use DescType.Chat instead of Tips, each with "s,s" for the
			// challenger in {0} and the opponent in {1}. Failure, win and draw differ only in
			// wording.
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnFailure, new Desc(" {0} 挑战 {1} 失败, 被打得落花流水,鼻青脸肿", "s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnWin, new Desc(" {0} 挑战 {1} 成功, 小样,打你不费吹灰之力", "s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnDraw, new Desc(" {0} 与 {1} 切磋超时, 未分胜负", "s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnSendOut, new Desc("请求已发出，等待对方确认", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorTargetInBlack, new Desc("对方在你黑名单里面", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorSelfInBlack, new Desc("你在对方黑名单里面", string.Empty, DescType.Tips));
			// One "u" fills the kill value added after the duel.
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnKillValue, new Desc("你杀戮值增加 {0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnKillBuff, new Desc("戮值过多,增加天谴惩罚Buff,年轻人小心咯！我真没吓唬你！", string.Empty, DescType.Tips));

			// Treasure digging entries: too far from the spot, not a treasure map, and dig
			// success.
			errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Not_Right_Pos, new Desc("离藏宝位置太远了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Not_Treasure_Map, new Desc("该物品不是藏宝图", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Dig_Success, new Desc("挖宝成功", string.Empty, DescType.Tips));

			// Starts the LuckyCoin entries for gifting lucky coins between friends and drawing
			// with them.
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new Desc("赠送失败，对方还不是你的好友", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new Desc("赠送失败，对方以被你加入黑名单", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Your_In_BL, new Desc("赠送失败，你已经被对方列入黑名单", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Already_Give, new Desc("赠送失败，今天你已经送过此好友啦~", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Friend_OffLine, new Desc("赠送失败，好友不在线或跨服中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new Desc("赠送失败，对方今日幸运币已收集满，不能再获得幸运币啦！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Give_Success, new Desc("赠送成功，你赠送了对方一枚幸运币", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Is_Use_Up, new Desc("抽奖失败，幸运币用完啦！", string.Empty, DescType.Tips));
			// LuckyCoin_You_Are_In_BL has the same text as LuckyCoin_Your_In_BL. Both keys are
			// kept, and each must be edited on its own.
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new Desc("赠送失败，你已经被对方列入黑名单", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new Desc("赠送失败，对方还没有加你为好友", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Not_Lucky, new Desc("很遗憾你没有中奖，感谢参与~", string.Empty, DescType.Tips));
			// One "s" fills the giver's name inside the literal angle brackets.
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new Desc("啦啦啦~你获得了<{0}>赠送的幸运币", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Lucky, new Desc("中奖啦！中奖啦！中奖啦！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new Desc("奖励已经领取", string.Empty, DescType.Tips));
			// The level 20 in this text and in LuckyCoin_FriendNotOpen is fixed text, not an
			// argument.
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_NotOpen, new Desc("赠送失败，您等级不足20级，试试手气福利还未开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_FriendNotOpen, new Desc("赠送失败，好友的等级不足20级，试试手气福利还未开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new Desc("成功一键赠送当前所有在线好友幸运币！", string.Empty, DescType.Tips));

			// Starts the Personality entries for tags, impressions, likes, reports and friend
			// checks.
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_MaxTags, new Desc("您的标签数已达上限", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Tag_Empty, new Desc("标签为空", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Add_Impress, new Desc("今天已经给这个好友添加过印象了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Impress_Full, new Desc("好友的印象已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Add_Praise, new Desc("今天已经对该玩家点过赞了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Praise_Success, new Desc("点赞成功", string.Empty, DescType.Tips));			
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_AddImpress_Success, new Desc("添加印象成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_AddExtenInfo_Success, new Desc("添加基本信息成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new Desc("该玩家还没加你为好友", string.Empty, DescType.Tips));
			// One "s" fills the name of the player who added the impression, inside literal angle
			// brackets.
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Gain_New_Impression, new Desc("<{0}>给你添加了新的印象，快去看看吧！", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Not_Friend, new Desc("你还没有加该玩家为好友哦！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Report_Success, new Desc("举报成功！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Reported, new Desc("一天只能举报同一玩家一次", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Personality_Impression_Empty, new Desc("印象不能为空", string.Empty, DescType.Tips));
			// Starts the GuildCopy entries for the legion dungeon: opening, closing, activation,
			// entry, leader-only start, cooldown and already active.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Open, new Desc("军团副本开启啦，快去战斗吧，少年！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Close, new Desc("军团副本已经结束了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Not_Open, new Desc("军团副本还没开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Active_Failed, new Desc("激活军团副本失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Enter_Failed, new Desc("进入军团副本失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_GuildLevel_limited, new Desc("只有军团长才能开启军团多人副本", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_CD, new Desc("军团多人副本CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Already_Active, new Desc("军团副本开启状态下不能再次开启", string.Empty, DescType.Tips));

			// One "s" fills the order number. The recharge codes pass identifiers as strings.
			errorDescErrorCode_CHS.Add(ErrorCode.RechargeCheckFailCode, new Desc("充值验证操作失败，订单号{0}", "s", DescType.Tips));
			// Two "s" values fill the failure reason in {0}, inside full-width brackets, and the
			// order number in {1}. RechargeDealCode on the next line uses the same layout.
			errorDescErrorCode_CHS.Add(ErrorCode.RechargeCheckCode, new Desc("充值状态验证：失败【{0}】，订单号{1}", "s,s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.RechargeDealCode, new Desc("充值处理：失败【{0}】，订单号{1}", "s,s", DescType.Tips));


			// Achievement claims: the achievement does not exist, or its condition is not met.
			errorDescErrorCode_CHS.Add(ErrorCode.AchieveErrorNotExist, new Desc("当前成就不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AchieveErrorNotComplete, new Desc("未完成条件,不能领取成就值", string.Empty, DescType.Tips));
			
			// Title (VIP) checks: level too low and perk already claimed.
			errorDescErrorCode_CHS.Add(ErrorCode.VipLevelLimit, new Desc("爵位等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.VipRewardHaveGet, new Desc("已领取过该福利", string.Empty, DescType.Tips));

			// Rank reward claims: nothing to claim, failure, cooldown and success.
			errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailedNotItem, new Desc("领取失败，您当前没有奖励可领", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailed, new Desc("领取失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailedCDTime, new Desc("领取冷却时间内，请稍候再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardSuccess, new Desc("领取奖励成功", string.Empty, DescType.Tips));

			// Starts the Companion (soul partner team) entries for creating, kicking, leaving,
			// disbanding, invitations and joining.
			errorDescErrorCode_CHS.Add(ErrorCode.CreateCompanionSuccess, new Desc("创建灵魂伙伴队伍成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CreateCompanionFailed, new Desc("创建灵魂伙伴队伍失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KickCompanionMemberFailed, new Desc("驱逐队员失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionUnKnowError, new Desc("灵魂伙伴退出时未知错误", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionSuccess, new Desc("退出灵魂伙伴队伍成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionFailed, new Desc("退出灵魂伙伴队伍失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ExitAllCompanionSuccess, new Desc("解散灵魂伙伴队伍成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.ExitAllCompanionFailed, new Desc("解散灵魂伙伴队伍失败", string.Empty, DescType.Tips));
			// One "s" fills the invited player's name. The text says that player already has a
			// soul partner team.
			errorDescErrorCode_CHS.Add(ErrorCode.InviteFriendFailed, new Desc("{0} 已拥有一个灵魂伙伴队伍", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new Desc("{0} 正在考虑是否加入灵魂伙伴队伍", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TargetAgreeYouInvite, new Desc("{0} 接受了你的灵魂伙伴队伍邀请", "s", DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.TargetRefuseYouInvite, new Desc("{0} 拒绝了你的灵魂伙伴队伍邀请", "s", DescType.Tips));			
			errorDescErrorCode_CHS.Add(ErrorCode.JoinCompanionSuccess, new Desc("加入成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.JoinCompanionFailed, new Desc("加入失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.JSCompanionTips, new Desc("灵魂伙伴队伍已解散", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.YouBeExitCompanion, new Desc("你被驱逐出灵魂伙伴队伍", string.Empty, DescType.Tips));
			
			// Companion dungeon entry checks: not a member, wrong member count, members from
			// different teams, wrong leader, and not in a team.
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMember, new Desc("你不是灵魂队伍成员，进入失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new Desc("你所在的队伍成员数量不满足灵魂副本进入条件", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMemberOne, new Desc("你所在的队伍成员不是同一个灵魂队伍成员", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotLeader, new Desc("你所在的队伍队长不是灵魂队伍的队长", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapInTeam, new Desc("必须是队伍才能进入灵魂副本", string.Empty, DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendOffline, new Desc("目标好友当前不在线或跨服中，邀请失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendInBlack, new Desc("你在对方黑名单中，邀请失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendSelfState, new Desc("您尚未建立灵魂伙伴队伍，无法邀请", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Target_JoinCompanionFailed, new Desc("{0} 加入灵魂伙伴队伍失败", "s", DescType.Tips));
			// Two markers pair with "s,u": the player name in {0} and the required level in {1}.
			errorDescErrorCode_CHS.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new Desc("{0} 等级不足 {1}，加入灵魂伙伴队伍失败", "s,u", DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.CompanionToFriend, new Desc("传送失败，伙伴当前不在线或跨服中", string.Empty, DescType.Tips));

			// CompanionIscomming and CompanionIsNotcomming each fill one "s" with the partner's
			// name, reporting whether the partner is coming to help.
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionIscomming, new Desc("{0}已接收请求，正在前往途中", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionIsNotcomming, new Desc("{0}正在忙碌，暂未赶来", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionInvited, new Desc("已向在线灵魂伙伴发出支援消息", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantInviteNotNormalMap, new Desc("非普通地图不能发起召唤", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new Desc("目的地不是普通地图，不能进入", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new Desc("不在普通地图，不能传送", string.Empty, DescType.Tips));
			// One "s" fills the partner's name for the case where the partner is not on a normal
			// map.
			errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new Desc("{0}不在普通地图，暂未赶来", "s", DescType.Tips));

			// KillMode entries refuse switching PK mode on peaceful maps, on activity maps and
			// during night protection.
			errorDescErrorCode_CHS.Add(ErrorCode.KillModePeaceMap, new Desc("和平地图不能切换PK状态", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KillModeActivityMap, new Desc("活动地图不能切换PK状态", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.KillModeNightProtect, new Desc("夜间保护模式不能切换PK状态", string.Empty, DescType.Tips));
			
			// Starts the Talent entries: maximum level, not enough experience, not yet maxed,
			// upgrade success and failure.
			errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelMax, new Desc("天赋已升至满级", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TalentNeedExpNotEnough, new Desc("升级天赋的经验不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelIsNotMax, new Desc("满级才能提升天赋PK状态", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelUpSuccess, new Desc("天赋升级成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelUpFailed, new Desc("天赋升级失败", string.Empty, DescType.Tips));

			// Starts the WarriorTrial entries. The text requires at least five free bag slots
			// before sweeping; that number is fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialBagIsAmostFull, new Desc("背包格子小于五个，请清理背包再扫荡", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new Desc("已扫荡到最高可扫荡关卡！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSuccess, new Desc("挑战成功,请再接再厉", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialPlayerDead, new Desc("挑战失败，请继续提升自己的实力吧", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialTimeOut, new Desc("挑战时间到，挑战失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialMaxMission, new Desc("你已经登峰造极啦", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSweepSuccess, new Desc("扫荡成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSweepFailed, new Desc("扫荡失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialFailed, new Desc("挑战失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialLevelLimited, new Desc("等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialBagIsAmostFullGeneral, new Desc("装备和道具背包格子小于五个，请先清理背包", string.Empty, DescType.Tips));

			// Starts the Ladder1v1 arena entries: challenging, busy states, daily limits, worship
			// and countdown.
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new Desc("不能反击占榜首领", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new Desc("向 {0} 发起挑战成功，请等待分配比赛场地！", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new Desc("你已经被其它人挑战了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new Desc("挑战失败，对方已经在比赛中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new Desc("今日挑战次数已经用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new Desc("今日膜拜次数已经用完", string.Empty, DescType.Tips));
			// Two markers pair with "s,u": the worshipped player's name and the merit gained.
			// Filled by index, a name and 10 give "膜拜 name 成功，获得功勋: 10".
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipSuccess, new Desc("膜拜 {0} 成功，获得功勋: {1}", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipFailed, new Desc("膜拜 {0} 失败", "s", DescType.Tips));
			// One "u" fills the seconds before the fight starts.
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new Desc("{0} 秒后战斗开始", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShip_To_You, new Desc("{0} 在竞技场中对您进行膜拜", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new Desc("不能膜拜自己", string.Empty, DescType.Tips));

			//神器
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_Success, new Desc("解锁神器成功", string.Empty, DescType.Tips));
			// Continues the GodWeapon (artifact) entries: unlocking, levelling the weapon and its
			// skills, costs and maximum levels. All use fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_failed, new Desc("解锁神器失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new Desc("解锁神器所需道具不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Already_Unlock, new Desc("神器已经解锁", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Success, new Desc("神器升级成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Failed, new Desc("神器升级失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new Desc("神器升级所需消耗不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Is_Lock, new Desc("神器还未解锁", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new Desc("神器技能升级成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new Desc("神器技能升级失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new Desc("神器技能升级所需消耗不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new Desc("该神器等级已经提升到最高", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_Level_Max, new Desc("该神器技能等级已经提升到最高", string.Empty, DescType.Tips));

			//护送
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_EnterNeedTeam, new Desc("多人护送需要组队才能进入", string.Empty, DescType.Tips));
			// Continues the Escort entries: items, daily limits, already-joined states, player
			// counts, waiting for map allocation and robbery.
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughItem, new Desc("没有足够的护送证", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughDaily, new Desc("该护送今日次数已经用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_Already_Solo_Escort, new Desc("你当前已经参加了单人护送", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_Already_Team_Escort, new Desc("你当前已经参加了多人护送", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_UnKnow_Error, new Desc("参加护送失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_HaveMorePlayer_Team, new Desc("护送人数已经足够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_Wait_alloc_escortmap, new Desc("请耐心等待分配护送地图", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_activity_nostart, new Desc("护送活动未开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new Desc("报名成功，请等待分配护送地图", string.Empty, DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.Escort_request_rob_failed, new Desc("该护送任务已经结束", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new Desc("劫掠人数已经足够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughRobItem, new Desc("没有足够的劫掠凭证", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new Desc("请等待队长开启多人护送", string.Empty, DescType.Tips));
			// One "u" fills the required level for entering the escort.
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_EnterLevelLimit, new Desc("等级不足 {0} ，进入失败", "u", DescType.Tips));
			// The text says that without enough robbery passes, the player will be moved out of
			// the escort map after reviving.
			errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new Desc("您没有足够的劫掠证，复活成功后将自动传出护送地图", string.Empty, DescType.Tips));

			//远征
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Exist, new Desc("远征宠物不存在", string.Empty, DescType.Tips));
			// Continues the PvePet expedition entries: diamonds, opening, pet placement, stamina,
			// purchase counts, sweep conditions and star rewards.
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Enough_Diamond, new Desc("钻石不足,不够购买远征卷", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Open, new Desc("远征副本未开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Battle, new Desc("远征副本没有放置出战宠物", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Phys, new Desc("远征副本体力值不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Repeat, new Desc("远征副本放置出战宠物重复", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_BattleMonster, new Desc("远征副本没有放置出战怪物", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Purc_Num, new Desc("远征副本购买远征卷次数不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Purc_Diamond, new Desc("远征副本购买远征卷钻石不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Pass, new Desc("远征副本扫荡未通关", string.Empty, DescType.Tips));
			// The three-star sweep requirement is part of the fixed text, not an argument.
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Score, new Desc("远征副本扫荡未达到3星", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Num, new Desc("远征副本扫荡次数不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Star, new Desc("远征副本领取奖励星星数量不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Purc_Succ, new Desc("远征卷购买成功", string.Empty, DescType.Tips));

			//盗宝贼
			errorDescErrorCode_CHS.Add(ErrorCode.Goblin_LeftNum, new Desc("当前地图还剩{0}个盗宝贼，大家赶快去剿灭他们！！", "u", DescType.Tips));
			// Goblin_AllDead and Goblin_BossDead announce that the thieves and their leader were
			// wiped out. Goblin_LeftNum, added just before, takes a "u" count.
			errorDescErrorCode_CHS.Add(ErrorCode.Goblin_AllDead, new Desc("盗宝贼已经被成功剿灭！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Goblin_BossDead, new Desc("盗宝贼首领已经被成功剿灭！", string.Empty, DescType.Tips));


			//幸运星占卜
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryStarCardCondition, new Desc("你当前不满足占卜核心牌的条件", string.Empty, DescType.Tips));
			// The star-card lottery results: nothing gained, an item name in {0} as "s", and bound
			// gold or diamond amounts as "u".
			errorDescErrorCode_CHS.Add(ErrorCode.LotterySuccessButNoItem, new Desc("悲剧,你本次什么也没有获得！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotterySuccessGetItem, new Desc("占卜成功，获得 {0}", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryGetGold, new Desc("获得了 {0} 绑定金币", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryGetDiamond, new Desc("获得了 {0} 绑定钻石", "u", DescType.Tips));

			//黑暗之地
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_EnterCDTime, new Desc("请求进入黑暗之地CD中，请稍候再试", string.Empty, DescType.Tips));
			// Continues the Darkness entries: queueing, floor limits, boss checks, level, coin
			// limits, item use, camp selection and elite kill counts.
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_WaitAllocInQuenen, new Desc("您已经在排队列表中，请耐心等待系统分配进入", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_JoinSuccess, new Desc("加入第{0}层排队列表成功，请等待系统分配进入", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_MaxFloor, new Desc("当前已经是黑暗之地最大层了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_TargetMapError, new Desc("当前只能进入第{0}层", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_BOSSNotDead, new Desc("请杀死本层BOSS再进入下一层", string.Empty, DescType.Tips));
			// System_Error_Unknow maps to the generic text "系统错误" (system error). It sits among
			// the Darkness codes, but lookup goes by key, so it works the same anywhere in the
			// list.
			errorDescErrorCode_CHS.Add(ErrorCode.System_Error_Unknow, new Desc("系统错误", string.Empty, DescType.Tips));
			// The open days (Tuesday, Thursday, Saturday) are fixed text. Changing the schedule
			// means editing this string.
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_ActivityNoStart, new Desc("势力活动周二、四、六开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_PlayerLevel_Low, new Desc("等级不足{0} ,不能进入黑暗之地", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_AddPebble_AddMax, new Desc("今日增加黑暗硬币达到上限，增加失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new Desc("下一个场地人数已满，请等待系统分配进入", string.Empty, DescType.Tips));
			// Two "u" values give the floor in {0} and the queue position in {1}. Filled by index,
			// 3 and 12 give "您当前位于第3层进入地图的第12位".
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Quenen_Sort_MC, new Desc("您当前位于第{0}层进入地图的第{1}位", "u,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Not_UseItem, new Desc("该道具只能在黑暗之地中使用", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Already_In_Floor, new Desc("你当前已经在第{0}层中", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new Desc("第{0}层有BOSS阻挡，传送失败", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Need_Kill_BOSS, new Desc("必须杀死本层BOSS才能传送", string.Empty, DescType.Tips));
			// The curly quotation marks around the camp selection label are literal characters in
			// the text.
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_SelectCamp, new Desc("请先“选择势力”", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_SelectCampED, new Desc("你已经选择过势力了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_JoinCamp, new Desc("成功加入{0}", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_KillMonsterMax, new Desc("今日击杀精英怪物已达上限，无法获得黑暗硬币", string.Empty, DescType.Tips));
			// Two "u" values give elites killed today and the daily cap.
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_KillMonsterNow, new Desc("你今日已击杀{0}个精英，上限{1}个", "u,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_CurMapMonsterNumber, new Desc("当前地图剩余{0}个精英怪物", "u", DescType.Tips));
			// Two "u" values give the base rank reward and the extra amount shown in parentheses.
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_PointReward, new Desc("战阶基础奖励{0}（额外{1}）", "u,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new Desc("不能重复使用进入同层的传送卷", string.Empty, DescType.Tips));

			//幸运占卜
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldLimitCount, new Desc("今日普通占卜达到最大次数", string.Empty, DescType.Tips));
			// Continues the lottery entries: daily maximums, free cooldowns and free counts for
			// the normal and fate draws.
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldFreeRstTime, new Desc("普通占卜CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldFreeLimitCount, new Desc("今日免费普通占卜次数已用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondLimitCount, new Desc("今日命运占卜达到最大次数", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondFreeRstTime, new Desc("免费命运占卜CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondFreeLimitCount, new Desc("今日免费命运占卜次数已用完", string.Empty, DescType.Tips));

			//掠夺
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Reel_Max, new Desc("掠夺令已达最大值,不能购买", string.Empty, DescType.Tips));
			// Continues the PvpPet plunder entries: buying plunder orders, pet selection,
			// territory ownership and protection.
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new Desc("钻石不足,无法购买掠夺令", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Not_Enough_Coin, new Desc("金币不足,无法购买掠夺令", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new Desc("购买掠夺令成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_No_Battle_Pet, new Desc("请选择出战骑宠", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_No_Reel, new Desc("掠夺令不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_City_Occupy, new Desc("领地归属发生改变,请点击右上角刷新按钮", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Repeat, new Desc("宠物重复出战", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Exist, new Desc("宠物不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Occupy, new Desc("宠物已占领其他领地", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Not_City, new Desc("领地不存在", string.Empty, DescType.Tips));
			// One "u" fills the protection seconds left before the territory can be plundered.
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Proc_Time, new Desc("领地暂时处于保护中,{0}秒之后才可被掠夺", "u", DescType.Tips));
			// The opening hours 10:00-22:00 are fixed text, not arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_No_Open, new Desc("活动每日10:00-22:00开启", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_MySelf, new Desc("您已经占领了该领地", string.Empty, DescType.Tips));


			//军团战相关			
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyVicLeader, new Desc("只有副军团长及以上职位才能参与竞价", string.Empty, DescType.Tips));
			// Continues the GuildWar entries: bidding rights, bid amounts, list limits, entry
			// rights and cannon use.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_YourGuildNotIn, new Desc("你方军团不在竞价列表中", string.Empty, DescType.Tips));
			// One "u" fills the current bid. GuildWar_JingJiaFailed below also takes one "u", for
			// the required legion supplies.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CHUJIASuccess, new Desc("成功出价，当前出价为 {0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CHUJIAFailed, new Desc("物资不足，出价失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildOneZG, new Desc("只能竞价1个军团争霸资格", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaFailed, new Desc("当前竞价需要军团物资 {0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaSuccess, new Desc("竞价成功", string.Empty, DescType.Tips));
			// One "s" fills the name of the legion replaced by the successful bid.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new Desc("竞价成功，取代 {0} 军团", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaKengMore, new Desc("竞价列表已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyGuildJoin, new Desc("只有军团才能参加争霸", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_NotInTime, new Desc("不在竞价时间段", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new Desc("只有军团精英及以上职位才能进入争霸赛", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_NotStartBattle, new Desc("你的军团不在对战列表中", string.Empty, DescType.Tips));
			// GuildWar_CannonInCD and GuildWar_UseCannonSuccess each take one "s" for the cannon
			// name.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CannonInCD, new Desc("{0} 正在冷却CD中", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_UseCannonSuccess, new Desc("使用 {0} 成功！", "s", DescType.Tips));

			// Legion skill research and learning, prestige and contribution checks, and legion
			// perk purchase and claim results.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new Desc("只有副军团长及以上职位才能研究技能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSearchFailed, new Desc("研究军团技能失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildLevelNot, new Desc("当前军团等级不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildResNot, new Desc("当前军团物资不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSearchSuccess, new Desc("研究军团技能成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new Desc("学习军团技能成功，替换低等级技能效果", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new Desc("学习军团技能失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_PrestigeNotEnough, new Desc("声望值不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_SelfGuildResEnough, new Desc("军团贡献点不足", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new Desc("当前等级技能尚未研究", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new Desc("购买军团福利失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new Desc("购买军团福利成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new Desc("领取军团福利失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new Desc("领取军团福利成功", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new Desc("该福利已经有人购买了", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new Desc("该福利今日尚未有人购买", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new Desc("你今天已经领取过该福利了", string.Empty, DescType.Tips));

			// The legion base can be full. GuildHome_PlayerEnter, on the next line, is a Chat
			// notice with one "s" for the base owner's name.
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new Desc("目标军团驻地人数已满，进入失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_PlayerEnter, new Desc("您当前位于<{0}>的军团驻地", "s", DescType.Chat));

			// The CrosBattle entries for the cross-server battlefield: full lines, not open, entry
			// failure, busy allocation, treasure already taken, war merit and server closed.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_CurMaxMapLine, new Desc("当前跨服战场线路已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AcHasNotOpen, new Desc("当前活动未开放", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_EnterFailed, new Desc("进入跨服战场失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AllocLineBusy, new Desc("分配线路繁忙,请稍后再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AlreadyCollect, new Desc("您当前阶段已经拾取过该宝藏，给其他小伙伴留一些吧！", string.Empty, DescType.Tips));
			// One "u" fills the war merit gained.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AddRecord, new Desc("获得战功:{0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AlreadyClose, new Desc("跨服服务器已经关闭", string.Empty, DescType.Tips));

			// 跨服竞技场
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaTeamNull, new Desc("当前队伍不存在成员", string.Empty, DescType.Tips));
			// Continues the CrosArena entries: team and room states, leader-only actions,
			// readiness, matching timeouts, capacity and closure.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaNotHeader, new Desc("对不起！你不是队长，不能匹配", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaNotReady, new Desc("队友未准备", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHourseNull, new Desc("当前房间不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaPlayerNotOnline, new Desc("当前玩家不再线", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaPlayerActiveing, new Desc("当前玩家正在活动中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyStart, new Desc("当前房间正在游戏中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyFull, new Desc("当前房间已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaRefuse, new Desc("玩家拒绝参加", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaReadyFail, new Desc("玩家未进入房间,不能准备", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaKickFail, new Desc("对不起！你不是队长，不能踢出", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchMateTimeOut, new Desc("匹配队友超时", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new Desc("匹配对手超时", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaEnterFailed, new Desc("进入跨服竞技场失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyExist, new Desc("你已经在房间中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaJoinSucc, new Desc("已发送邀请给对方", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyMatch, new Desc("房间已经开始匹配", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyGame, new Desc("玩家处于跨服竞技场中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchIng, new Desc("当前房间正在匹配中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasNoMatch, new Desc("当前房间未匹配", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasCd, new Desc("神武大炮CD中", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasFull, new Desc("跨服竞技场人数过多，请稍后再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasClose, new Desc("跨服竞技场已经关闭", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaLevelNotEnougth, new Desc("邀请玩家等级不足", string.Empty, DescType.Tips));
			// One "s" fills the name of the buff gathered.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaGatherBuff, new Desc("不错哦！你获得{0} buff", "s", DescType.Tips));

			//杂项
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotSign, new Desc("已经签到", string.Empty, DescType.Tips));
			// Continues the miscellaneous sign-in and online reward entries, followed by the level
			// gift checks.
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotCoin, new Desc("补签钻石不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotExist, new Desc("累计签到奖励不存在", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotEougth, new Desc("累计签到次数不够", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasGetReward, new Desc("累计签到已经领取", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysOnlineHasGetReward, new Desc("在线奖励已经领取", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.MiscSysOnlineNotEnough, new Desc("时间不够，不能领取", string.Empty, DescType.Tips));
			// The "\t" escape puts a tab character into the displayed text between the level
			// message and the gift name.
			errorDescErrorCode_CHS.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new Desc("等级不足无法领取 \t等级礼包", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.PlayerLevelRewardHadReward, new Desc("您已领取过该档奖励", string.Empty, DescType.Tips));

			// AngelInvestment purchase and claim checks, followed by the seven-day mission states.
			errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new Desc("天使投资购买活动已结束", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentBuy_Exist, new Desc("已经购买", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_NotExist, new Desc("还未购买该投资", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_NextDay, new Desc("今天已经领取该投资", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new Desc("该投资已经领完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SevenDayMission_NotCompletion, new Desc("该任务尚未完成", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.SevenDayMission_IsFinish, new Desc("该任务已经结束", string.Empty, DescType.Tips));

			// Two markers pair with "s,u": the destination name and the queue position. Filled by
			// index, a name and 4 give "您当前位于进入name的第4位".
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Quenen_Sort_MC, new Desc("您当前位于进入{0}的第{1}位", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_WaitAllocInQuenen, new Desc("您已经在排队列表中,请耐心等待系统分配进入", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_JoinSuccess, new Desc("加入{0}排队列表成功,请等待系统分配进入", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_NextPlayerMore_Wait, new Desc("{0}人数已满，请等待系统分配进入", "s", DescType.Tips));
			// Tags nest in pairs closed by "[-]". The inner tags wrap the killed player's name in
			// {0} and the score in {1}, matched by "s,u". GuilExpedition_Assist_Kill_Score below
			// uses the same layout.
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Kill_Score, new Desc("[ffffff]终结击杀了[00ff00]{0}[-],获得[00ff00]{1}[-]积分[-]", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Assist_Kill_Score, new Desc("[ffffff]协助击杀了[00ff00]{0}[-],获得[00ff00]{1}[-]积分[-]", "s,u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Point_Score, new Desc("[ffffff][00ff00]{0}[-]结算,获得[00ff00]{1}[-]积分[-]", "s,u", DescType.Tips));
			// One "f" fills the score multiplier inside the tags. With 1.5 the text shows "1.5倍"
			// (1.5 times).
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Score_Rate, new Desc("[ffffff]当前积分获得倍率为[ff0000]{0}倍[-][-]", "f", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_FllowMe, new Desc("[ffffff]已通知当前地图成员[00ff00]集合[-][-]", string.Empty, DescType.Tips));
			// One "s" fills the place the members are told to go to.
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_GotoPoint, new Desc("[ffffff]已通知当前地图成员[00ff00]前往{0}[-][-]", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_PlayerOwnPoint, new Desc("[ffffff][00ff00]{0}[-]成功占领[00ff00]{1}[-][-]", "s,s", DescType.Tips));
			// Three "s" values fill player, legion and point in order. The tags around each value
			// must stay balanced if the wording changes.
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_GuildPlayerOwnPoint, new Desc("[ffffff][00ff00]{0}[-]的[ff0000]{1}[-],成功占领[00ff00]{2}[-][-]", "s,s,s", DescType.Tips));
			// One "s" fills the name of the player who got the bomb. The rest of the text warns
			// that the player explodes on death.
			errorDescErrorCode_CHS.Add(ErrorCode.GuilExpedition_Playergetbuff, new Desc("[ffffff][00ff00]{0}[-]获得[ff0000]炸弹[-],死亡后会[00ff00]自爆[-]大家小心！[-]", "s", DescType.Tips));
			
			// The tower lottery needs unbound diamonds, and this is the refusal when there are not
			// enough.
			errorDescErrorCode_CHS.Add(ErrorCode.LotteryForTower_NotEnoughMoney, new Desc("你没有足够的非绑定钻石", string.Empty, DescType.Tips));

			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Lock, new Desc("正在等待您的伴侣确认离婚信息。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Map, new Desc("您的伴侣暂时无法收到您的离婚申请，请稍后再次申请！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Online, new Desc("您的伴侣不在线，无法协议离婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Refuse, new Desc("您的伴侣拒绝与您协议离婚！", string.Empty, DescType.Tips));
			// One "u" fills the number of hours that must pass after marriage before divorce can
			// be requested.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_TimeOnLess, new Desc("结婚少于{0}个小时无法申请离婚。", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Timeout, new Desc("您的伴侣没有确认离婚申请，请再次申请！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_B_Unmarried, new Desc("您没有结婚，无法申请离婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_BQ_Coin, new Desc("强制离婚需要花费{0}个钻石，您的钻石数不足！", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_C_NotFind, new Desc("取消订婚时，该预约并不存在", string.Empty, DescType.Tips));
			// One "u" fills the minutes before the wedding by which a booking must be cancelled.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_C_TimeAdvanced, new Desc("取消订婚时，需要在婚礼前{0}分钟进行取消预约。", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Coin, new Desc("预约婚宴需要花费{0}个非绑定钻石，您的钻石数目不足。", "u", DescType.Tips));
			// Marriage_E_Gender and Marriage_M_Gender carry identical text under different keys,
			// one for booking and one for marrying.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Gender, new Desc("同性暂时无法结婚哟！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Level, new Desc("预约婚宴，级别限制{0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Lock, new Desc("正在等待您的伴侣确认预约！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Map, new Desc("你的伴侣不在身边，无法预约婚宴！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Online, new Desc("您的伴侣不在线，无法预约婚宴。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Refuse, new Desc("对方拒绝预约婚宴。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Single, new Desc("双方均为单身才可以预约婚宴。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_TeamLeader, new Desc("只有队长才可以预约婚宴哟！", string.Empty, DescType.Tips));
			// The team size of 2 is fixed text. The other numbers in this group come in as "u"
			// arguments.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_TeamMemberCount, new Desc("预约婚宴时队伍只能有2个人！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_TimeAdvanced, new Desc("需要在婚婚宴开始前{0}分钟进行预约。", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_TimeFree, new Desc("该时间段已经无法预约婚宴。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_E_Timeout, new Desc("预约婚宴时，询问对方是否同意超时。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_I_LevelMax, new Desc("您的戒指已经达到满级，无法获得经验啦！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_I_Unmarried, new Desc("您处于单身状态，无法使用该道具。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Gender, new Desc("同性暂时无法结婚哟！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Level, new Desc("结婚时，级别限制{0}", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Lock, new Desc("正在等待您的伴侣确认结婚信息。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Map, new Desc("您的伴侣不在婚宴场地，无法结婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Online, new Desc("您的伴侣不在线，无法结婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_NeedE, new Desc("您与预约婚宴的伴侣一起才能结婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Refuse, new Desc("您的伴侣拒绝结婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Single, new Desc("结婚时，需要双方都是单身。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Timeout, new Desc("结婚时，询问对方是否同意超时。", string.Empty, DescType.Tips));
			// The cooldown entries in this group, for teleport, candy, flowers and invites, each
			// take one "u" for the seconds remaining.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_CD, new Desc("传送功能冷却时间剩余{0}秒", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_Offline, new Desc("伴侣不在线时无法使用传送功能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_SelfInGroup, new Desc("您处于无法传送的位置", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_SelfInInvalidMap, new Desc("您处于无法传送的位置", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_TargetInGroup, new Desc("您的伴侣处于无法传送的位置", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_TargetInInvalidMap, new Desc("您的伴侣处于无法传送的位置", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_T_Unmarried, new Desc("未婚时不能使用传送功能", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_CandyCD, new Desc("喜糖功能冷却时间剩余{0}秒", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_CandyCoin, new Desc("需要{0}个钻石来发喜糖", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_Close, new Desc("婚宴场地暂未开放", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_FlowerCD, new Desc("鲜花功能冷却时间剩余{0}秒", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_FlowerCoin, new Desc("需要{0}个钻石来送鲜花", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_FromInvalidMap, new Desc("只能从普通地图进入婚宴场地", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_InviteCD, new Desc("邀请功能冷却时间剩余{0}秒", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_InviteNotTime, new Desc("婚礼尚未开始，无法发送邀请函", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_NotFriendCountMax, new Desc("非亲友名额已满，只限亲友入场", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_PlayerCountMax, new Desc("人数已满，无法入场", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_NotOwner, new Desc("您的婚宴还未开始，无法申请结婚。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_InvalidFrom, new Desc("您在非普通地图中，无法传送到婚宴场地", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_AlreadyIn, new Desc("您已位于婚宴场地，无法再次传送。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_CannotGetCandy, new Desc("您的背包已经满了，无法获得喜糖！", string.Empty, DescType.Tips));
			// One "u" fills the diamond cost once the free candy uses are spent.
			// Marriage_WS_NoMoreFlower below uses the same layout for flowers.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_NoMoreCandy, new Desc("赠送的发喜糖次数为0，再次点击将消耗{0}钻石。", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_WS_NoMoreFlower, new Desc("赠送的发鲜花次数为0，再次点击将消耗{0}钻石。", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_M_Married, new Desc("您已经有伴侣了，无法再次交换婚戒。", string.Empty, DescType.Tips));


			// Starts the Marriage_F entries for the couple trial: single status, grouping with the
			// partner, daily completion, leader, confirmation, refusal, existing dungeon, entry
			// map, setup and partner online.
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Single, new Desc("您是单身，无法进行情缘试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Group, new Desc("您仅能与伴侣组队进行情缘试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_OnlyX, new Desc("您今天已经完成了试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Leader, new Desc("只有队长才能申请进行情缘试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Another, new Desc("正在等待您的伴侣确认副本信息。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Refuse, new Desc("您的伴侣拒绝创建副本。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_Exists, new Desc("副本已经存在，无法重复创建。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_InvalidFrom, new Desc("只能从普通非位面地图进入情缘试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_NotExists, new Desc("请先与伴侣组队开启情缘试炼。", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.Marriage_F_NotOnline, new Desc("您的伴侣不在线，无法参与情缘试炼。", string.Empty, DescType.Tips));

			// The CrosAttachBattle entries reuse the CrosBattle wording for full lines, not open,
			// entry failure, busy allocation and server closed, but under separate keys.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_CurMaxMapLine, new Desc("当前跨服战场线路已满", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_AcHasNotOpen, new Desc("当前活动未开放", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_EnterFailed, new Desc("进入跨服战场失败", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_AllocLineBusy, new Desc("分配线路繁忙,请稍后再试", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_AlreadyClose, new Desc("跨服服务器已经关闭", string.Empty, DescType.Tips));

			// The auction and entry entries for this battlefield: leader-only entry, daily count,
			// auction ended, no goods, already bid, currency and bid cap.
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_NotLeader, new Desc("对不起！你不是队长，不能进入伏魔战场", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_NotTimes, new Desc("进入伏魔战场次数今天已用完", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_EndAuct, new Desc("竞拍已经结束", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_NoGoods, new Desc("没有竞拍的物品", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CrosAttachBattle_NoAuct, new Desc("自己已经出价,不能再竞拍", string.Empty, DescType.Tips));
			// The three currency shares from a teammate's winning bid each take one "u" amount:
			// gold, diamonds, then bound diamonds.
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_getCoin, new Desc("有队友获得竞拍,恭喜获得{0}金币", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_getDiam, new Desc("有队友获得竞拍,恭喜获得{0}钻石", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_getBidDiam, new Desc("有队友获得竞拍,恭喜获得{0}绑钻", "u", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_getGoods, new Desc("恭喜竞拍成功！", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_NotCoin, new Desc("没有足够的货币", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CorsAttachBattle_BeyondMaxCoin, new Desc("竞拍超过最大值", string.Empty, DescType.Tips));

			// Starts the boss invasion broadcasts. Most use DescType.Chat, so they go to chat
			// rather than a tip.
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossWaring, new Desc("异界首领开始入侵世界，勇士们为了荣誉而战吧！", string.Empty, DescType.Chat));
			// One "s" fills the lucky player's name inside literal angle brackets.
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossLuckerNotice, new Desc("幸运玩家：勇士<{0}>在与异界首领的交战中人品爆发意外拾取了“虚空落物”。", "s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossDoingNotice, new Desc("异界首领的战斗正在进行中，勇士们为了荣誉而战吧", string.Empty, DescType.Chat));
			// This top-player notice uses Tips, not Chat as the boss broadcasts around it do, and
			// takes one "s" for the player name.
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossTopOneNotice, new Desc("拿第一的玩家：勇士<{0}>骁勇善战，在与异界首领的对抗中作出了杰出贡献，故此奖励“虚空王者宝箱", "s", DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossSuccEndNotice, new Desc("勇士们，你们成功击退了异界首领，世界恢复了和平。", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossFailEndNotice, new Desc("扭曲的虚空发生了异动，异界的首领暂且退去，世界恢复了往昔的宁静。", string.Empty, DescType.Chat));
			// The 30-second delay before the stronger boss is fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossScheduleEndNotice, new Desc("勇士们，你们成功击退了一名异界首领，在30秒后更强大的异界首领将会出现在这个战场，做好准备吧。", string.Empty, DescType.Chat));
			// The 5-minute and 1-minute warnings are separate codes with fixed numbers in their
			// text.
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossFiveMinuteNotice, new Desc("异界首领将会在5分钟后入侵，请勇士们做好应战准备", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossOneMinuteNotice, new Desc("异界首领将会在1分钟后入侵，请勇士们做好应战准备", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossEndNotice, new Desc("异界首领入侵活动已结束，地图即将在1分钟后关闭", string.Empty, DescType.Chat));

			// Starts the Goblin broadcast texts. The warning's 3-minute lead time is fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinWarningNotice, new Desc("传言，世界各处发现了宝图盗宝贼的踪迹，3分钟后将会暴露他们的行踪！", string.Empty, DescType.Chat));
			// The begin notices come in four variants for one to four places. Variant n takes n
			// "s" values. With two names, CnTextGoblinBeginNotice2 fills <{0}> and <{1}> in order.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice1, new Desc("传言，在<{0}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice2, new Desc("传言，在<{0}>与<{1}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice3, new Desc("传言，在<{0}> <{1}>与<{2}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice4, new Desc("传言，在<{0}> <{1}> <{2}>与<{3}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s,s,s", DescType.Chat));

			// The in-progress notices follow the same one-to-four pattern as the begin notices,
			// with one "s" per map name.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice1, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}>各处。", "s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice2, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}>各处。", "s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice3, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}> <{2}>各处。", "s,s,s", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice4, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}> <{2}>与<{3}>各处。", "s,s,s,s", DescType.Chat));
			// The end and boss notices have fixed text. The boss text names the reward box in
			// literal quotation marks.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinEndNotice, new Desc("盗宝贼们消失了踪迹，宝图盗宝贼活动结束！", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBossNotice, new Desc("盗宝贼首领已出现！！！击败他们可获得“黄金藏宝图匣子”！！", string.Empty, DescType.Chat));

			// The three companion buff lines have no arguments. The tags around the bonus text
			// must stay paired with their "[-]".
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion1, new Desc("灵魂伙伴1级增益效果：[00ff00]体质+3%[-]", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion2, new Desc("灵魂伙伴2级增益效果：[00ff00]体质、物理防御、魔法防御+3%[-]", string.Empty, DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion3, new Desc("灵魂伙伴3级增益效果：[00ff00]体质、物理防御、魔法防御、神圣伤害、物理伤害、暗影伤害、元素伤害+3%[-]", string.Empty, DescType.Chat));
			// Two markers pair with "u,s": the question number in {0} and the choice in {1}.
			// Filled by index, 3 and "B" give "神秘人，第3题，选择B。".
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerPlayResult, new Desc("神秘人，第{0}题，选择{1}。", "u,s", DescType.Chat));
			// Two "u" values fill extra experience and gold. The multipliers 3 and 2 in this and
			// the next entry are fixed text.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerRewardFirst, new Desc("恭喜你在本轮“幸运选择题”中获得抢答王，收益额外获得3倍。额外经验{0}，金币{1}", "u,u", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerRewardLucky, new Desc("恭喜你在本轮“幸运选择题”中被抽中为幸运玩家，收益额外获得2倍。额外经验{0}，金币{1}", "u,u", DescType.Chat));
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerPlayNoStart, new Desc("幸运选择题活动已经结束", string.Empty, DescType.Chat));
			// Two "s" values fill the hero's name and the boss's name, both inside literal angle
			// brackets.
			errorDescErrorCode_CHS.Add(ErrorCode.CnTextWildBossDead, new Desc("勇士<{0}>成功击退了野外首领<{1}>，并且获得了大量的财富！", "s,s", DescType.Chat));

			// The text says a rename item was already used and the name change happens at login.
			errorDescErrorCode_CHS.Add(ErrorCode.CnReuseReNameItem, new Desc("您已经使用了改名道具。请在登录时,改名哟!", string.Empty, DescType.Tips));

			// Wing upgrade entries: level cap reached, not enough gold, and wings not yet
			// unlocked.
			errorDescErrorCode_CHS.Add(ErrorCode.CnWingLevelLimit, new Desc("翅膀等级已达上限，不能再升级!", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CnWingRiseNeedGold, new Desc("翅膀升级所需金币不足，不能升级!", string.Empty, DescType.Tips));
			errorDescErrorCode_CHS.Add(ErrorCode.CnWingNotOk, new Desc("翅膀暂未开启!", string.Empty, DescType.Tips));
            // The last entry, for calls outside the holiday event's time window. It is indented
            // with spaces instead of tabs, which does not affect the code.
            errorDescErrorCode_CHS.Add(ErrorCode.CnHolidayActiveNotBeenTime, new Desc("没有到活动时间", string.Empty, DescType.Tips));
        }

	}
}
