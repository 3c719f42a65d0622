/*
 * Writes Chinese text into every UI label that the partial text_script component holds, as a
 * single straight-line method with no branches or loops. It first records "CHINA" in
 * language_string and calls btn_language_set(7), then assigns the labels screen by screen: home,
 * options, rebirth, weapons, blacksmith, auto attack, stats, armor, summons, artifacts, shop,
 * dungeons, achievements and the ending. Many labels are not given a literal but copy the .text of
 * a sibling label set earlier in the same call, so the order of the assignments matters. Two
 * members, use_lv_no and king_sword_name, are plain strings rather than text components.
 */
using UnityEngine;

public partial class text_script : MonoBehaviour {
/// <summary>
/// Takes no input and returns nothing; it only overwrites fields, so calling it twice leaves the
/// same result. If any referenced text component is unassigned, the first access to it throws a
/// NullReferenceException and every later assignment in the method is skipped.
/// </summary>
public void text_china_set() {
		// Set before any label is written, so language_string already reads "CHINA" while
		// btn_language_set and the label assignments run.
		language_string = "CHINA";
		
		// Called before the label assignments begin; its argument 7 is passed exactly as it stands
		// here.
		btn_language_set(7);
		
		//テキスト反映
		text_auto.text = "自动攻击";
		text_battle_out.text = "回到村庄";
		text_state.text = "能力";
		text_sword.text = "武器";
		pop_sword.text = "武器加强";
		text_blacksmith.text = "铁匠";
		pop_blacksmith.text = "铁匠";
		text_cloth.text = "装甲";
		pop_cloth.text = "装甲";
		text_item.text = "神器";
		pop_item.text = "神器";
		text_revival.text = "轮回";
		pop_revival.text = "轮回";
		text_dungeon.text = "地牢";
		pop_dungeon.text = "地牢";
		text_shop.text = "商店";
		pop_shop.text = "商店";
		text_achieve.text = "成就";
		pop_achieve.text = "成就";
		text_option.text = "选项";
		
		text_battle_start.text = "开始战斗！";
		
		//홈 pop 텍스트
		home_pop_wait_text.text = "舞台正在切换。\n请稍等片刻。";
		// One label holds fifteen newline-separated entries, one per row. Adding or removing an
		// entry moves every entry after it to a different row.
		state_text_1_Text.text = "活力\n攻击力\n致命的攻击\n致命的攻击概率\n自动攻击\n减少伤害\n发烧时间\n金奖金\n铁奖金\n体验奖金\n武器升级费用\n铁匠生产成本\n治疗魔法\n攻击魔法\n轮回";
		home_back_pop_text.text = "你想回到城里吗？";
		// Both next buttons get the same literal. The second one repeats the string rather than
		// copying the first label.
		next_btn_text.text = "下";
		next_btn_all_black_text.text = "下";
			
		
		
		//option
		btn_option_ok_text.text = "确认";
		language_setting_text.text = "语言设置";
		option_text_music.text = "背景音乐";
		// The On and Off captions for music and sound are left as the English literals "On" and
		// "Off".
		option_text_music_on.text = "On";
		option_text_music_off.text = "Off";
		option_text_sound.text = "音效";
		option_text_sound_on.text = "On";
		option_text_sound_off.text = "Off";
		option_text_google.text = "Google Play";
		option_text_google_on.text = "注册";
		option_text_google_off.text = "退出";
		option_text_cloud.text = "云数据";
		option_text_cloud_on.text = "保存";
		option_text_cloud_off.text = "读取数据";
		option_text_ranking.text = "排行";
		option_text_archive.text = "成就";
		option_text_share.text = "分享";
		
		cloud_save_text.text = "将数据保存到\nGoogle Cloud？";
		cloud_save_text_yes.text = "保存";
		cloud_save_text_no.text = "关闭";
		cloud_load_text.text = "您是否要从\nGoogle Cloud加载数据？";
		cloud_load_text_yes.text = "读取数据";
		cloud_load_text_no.text = "关闭";
		
		cloud_pop_chk_text.text = "请检查您的\nGoogle Cloud存储状态！";
		
		//revival Tab
		revival_no_text_1.text = "100级后可以进行轮回";
		revival_no_text_2.text = "你可以得到很多珠宝！";
		
		btn_revival_pop_close_text_1.text = "关闭";
		
		revival_yes_text_1.text = "玩家等级和所有武器等级重置！";
		revival_yes_text_2.text = "宝石";
		
		btn_revival_ok_text.text = "转世";
		
		btn_revival_pop_close_text_2.text = "关闭";
		
		revival_reward_text_1.text = "武器奖励 :";
		revival_reward_text_2.text = "玩家等级赔偿 :";
		revival_reward_text_3.text = "舞台补偿 :";
		
		//sword tap
		sword_now_use.text = "装备";
		sword_upgrade_btn_text.text = "加强";
		sword_upgrade_after.text = "攻击力增强后";
		sword_cost_no_text.text = "缺钱！";
		
		sword_upgrade_pop_use.text = "装备";
		sword_upgrade_pop_close.text = "关闭";
		sword_pop_close.text = "关闭";
		
		// This is a plain string field, not a component's .text. It ends in a colon and a space,
		// which leaves room for a value to follow it.
		use_lv_no = "玩家等级很低！等级 : ";
		
		collect_text_weapon.text = "集";
		collect_text_armor.text = "集";
		
		//blacksmith tap
		blacksmith_make_text.text = "请选择一种武器来制作";
		blacksmith_make_text_iron.text = "一般生产";
		blacksmith_make_text_gem.text = "即时生产";
		blacksmith_time_text.text = "所需时间";
		blacksmith_make_text_ad.text = "即时生产";
		
		//탭 2.3 반응
		btn_now_use_text.text = "装备";
		view_sword_text.text = "武器列表";
		
		//자동공격
		btn_auto_start_text.text = "启动";
		btn_auto_pop_close_text.text = "关闭";
		auto_no_pop_text.text = "你不能在地牢中使用自动攻击！";
		btn_auto_no_text.text = "确认";
		auto_play_text_1.text = "自动攻击";
		auto_play_text_2.text = "如果自动攻击不能清除老板，\n则不会再进入老板阶段。";
		auto_play_ing_text.text = "自动攻击";
		auto_play_ing_text_2.text = "老板怪物很强大！";
		
		//마을로 돌아가기
		btn_homeback_text.text = "去镇上";
		btn_homeback_pop_close_text.text = "关闭";
		
		//게임종료
		end_pop_text.text = "你确定要退出游戏吗？";
		btn_game_end_text.text = "结束";
		btn_game_end_pop_close_text.text = "关闭";
		
		//이어하기
		continue_pop_text.text = "你现在会复活吗？";
		continue_text_text.text = "复活";
		continue_text_close_text.text = "去镇上";
		
		//state
		btn_state_pop_close_text.text = "确认";
		total_point_text.text = "能力点";
		
		// Four newline-separated rows. The same four names are set one by one as the state_info
		// titles further down.
		state_point_text.text = "活力\n实力\n敏捷\n幸运";
		state_pop_more.text = "了解更多";
		state_pop_back.text = "背部";
		
		//state_info pop
		state_info_text_1.text = "活力";
		state_info_text_1_1.text = "增加活力";
		state_info_text_2.text = "实力";
		state_info_text_2_1.text = "攻击力增加";
		state_info_text_3.text = "敏捷";
		state_info_text_3_1.text = "关键伤害和自动攻击速度略有增加\n(最大：5 /秒)";
		state_info_text_4.text = "幸运";
		state_info_text_4_1.text = "黄金,铁和金盒获得的机会略有增加";
		btn_state_info_pop_close_text.text = "确认";
		
		//armor
		armor_use_text_0.text = "装备"; 
		armor_use_text_1.text = armor_use_text_0.text;
		armor_use_text_2.text = armor_use_text_0.text;
		armor_use_text_3.text = armor_use_text_0.text;
		armor_use_text_4.text = armor_use_text_0.text;
		armor_use_text_5.text = armor_use_text_0.text;
		armor_use_text_6.text = armor_use_text_0.text;
		armor_use_text_7.text = armor_use_text_0.text;
		armor_use_text_8.text = armor_use_text_0.text;
		armor_use_text_9.text = armor_use_text_0.text;
		armor_use_text_10.text = armor_use_text_0.text;
		armor_use_text_11.text = armor_use_text_0.text;
		armor_use_text_12.text = armor_use_text_0.text;
		armor_use_text_13.text = armor_use_text_0.text;
		armor_use_text_14.text = armor_use_text_0.text;
		armor_use_text_15.text = armor_use_text_0.text;
		armor_use_text_16.text = armor_use_text_0.text;
		armor_use_text_17.text = armor_use_text_0.text;
		armor_use_text_18.text = armor_use_text_0.text;
		armor_use_text_19.text = armor_use_text_0.text;
		
		//summon
		collect_text_summon.text = collect_text_weapon.text;
		text_summon.text = "召唤";
		// Depends on text_summon being assigned on the line just above.
		summon_pop_text.text = text_summon.text;
		
		// Same pattern as the armor labels: summon_use_text_0 is the source for labels 1 to 14,
		// fifteen labels in all.
		summon_use_text_0.text = "装备";
		summon_use_text_1.text = summon_use_text_0.text;
		summon_use_text_2.text = summon_use_text_0.text;
		summon_use_text_3.text = summon_use_text_0.text;
		summon_use_text_4.text = summon_use_text_0.text;
		summon_use_text_5.text = summon_use_text_0.text;
		summon_use_text_6.text = summon_use_text_0.text;
		summon_use_text_7.text = summon_use_text_0.text;
		summon_use_text_8.text = summon_use_text_0.text;
		summon_use_text_9.text = summon_use_text_0.text;
		summon_use_text_10.text = summon_use_text_0.text;
		summon_use_text_11.text = summon_use_text_0.text;
		summon_use_text_12.text = summon_use_text_0.text;
		summon_use_text_13.text = summon_use_text_0.text;
		summon_use_text_14.text = summon_use_text_0.text;
		
		//오브젝트사용
		btn_artifact_pop_close_text.text = "关闭";
		
		treaser_state_btn_text.text = "了解更多";
		treaser_get_btn_text.text = "得到神器";
		
		//trsure box 레벨업 버튼
		treasure_box_btn_text_1.text = "加强";
		treasure_box_btn_text_2.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_3.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_4.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_5.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_6.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_7.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_8.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_9.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_10.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_11.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_12.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_13.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_14.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_15.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_16.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_17.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_18.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_19.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_20.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_21.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_22.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_23.text = treasure_box_btn_text_1.text;
		treasure_box_btn_text_24.text = treasure_box_btn_text_1.text;
		
		
		
		//artifact_ge_pop
		treaser_get_btn_ok_text.text = "确认";
		treaser_get_btn_no_text.text = btn_artifact_pop_close_text.text;
		treaser_get_btn_end_text.text = treaser_get_btn_ok_text.text;
		treaser_get_set_no_btn_text.text = treaser_get_btn_ok_text.text;
		
		treaser_upgrade_max_text.text = "最大";
		// Copies the artifact close label, so both artifact pop-ups share the same close wording.
		treaser_upgrade_btn_no_text.text = btn_artifact_pop_close_text.text;
		treaser_upgrade_btn_ok_text.text = "加强";
		
		
		//artifact
		mammon_artifact_name.text = "玛门的灵魂";
		mammon_artifact_info_1.text = "击中敌人时";
		mammon_artifact_info_2.text = "随机吸收少量活力";
		
		lilith_artifact_name.text = "莉莉丝的翅膀";
		lilith_artifact_info_1.text = "自动攻击速度";
		lilith_artifact_info_2.text = "+1命中";
		
		// Like use_lv_no, this stores a plain string rather than writing to a UI component.
		king_sword_name = "恶魔之王的剑";
		
		//shop
		shop_bullet_text_1.text = "消耗品";
		shop_bullet_text_2.text = "广告奖励";
		shop_bullet_text_3.text = "物品采购";
		shop_bullet_text_4.text = "项目折扣";
		
		shop_ad_atk_text.text = "战争的鼓";
		// The "\n" splits the duration from the effect line on the same label.
		shop_ad_atk_info_text.text = "10分钟\n攻击力X2，健康X2";
		shop_ad_atk_btn_text.text = "启动";
		
		shop_ad_gold_text.text = "小盒子";
		shop_ad_gold_info_text.text = "免费用品\n金/铁/宝石";
		shop_ad_gold_btn_text.text = "免费";
		
		shop_ad_gold_text_2.text = "大箱子";
		shop_ad_gold_info_text_2.text = "免费用品\n金/铁/宝石";
		shop_ad_gold_btn_text_2.text = "免费";
		
		shop_item_1_text.text = "复活法术";
		shop_item_1_info_text.text = "一旦在战斗中复活\n(每个阶段再次活动)";
		
		shop_item_2_text.text = "风的靴子";
		shop_item_2_info_text.text = "自动攻击速度\n+2 Hit";
		
		shop_item_3_text.text = "金砧";
		shop_item_3_info_text.text = "去除铁匠的生产时间";
		
		shop_item_4_text.text = "森林的本质";
		shop_item_4_info_text.text = "获得经验 X2";
		
		shop_item_5_text.text = "无限项链";
		// The percent signs and the maximum values are part of the literal text and are not
		// computed here.
		shop_item_5_info_text.text = "阶段 X 攻击力2%\n(最大：1000%)";
		
		shop_item_6_text.text = "无限长笛";
		shop_item_6_info_text.text = "阶段 X HP 2%\n(最大：1000%)";
		
		shop_item_7_text.text = "平衡灯";
		shop_item_7_info_text.text = "修为 X 攻击力1%\n(最大：2000%)";
		
		shop_item_8_text.text = "平衡的装甲";
		shop_item_8_info_text.text = "修为 X HP 1%\n(最大：2000%)";
		
		shop_set_item_1_text.text = "折扣1";
		shop_set_item_1_info_text.text = "复活法术\n风的靴子\n金砧";
		
		shop_set_item_2_text.text = "折扣2";
		shop_set_item_2_info_text.text =  "无限项链\n无限长笛";
		
		shop_set_item_3_text.text = "折扣3";
		shop_set_item_3_info_text.text = "平衡灯\n平衡的装甲";
		
		
		// The buy label is written once and then copied to items 2 through 8, eight buy buttons in
		// all.
		shop_item_1_get_text.text = "购买";
		shop_item_2_get_text.text = shop_item_1_get_text.text;
		shop_item_3_get_text.text = shop_item_1_get_text.text;
		shop_item_4_get_text.text = shop_item_1_get_text.text;
		shop_item_5_get_text.text = shop_item_1_get_text.text;
		shop_item_6_get_text.text = shop_item_1_get_text.text;
		shop_item_7_get_text.text = shop_item_1_get_text.text;
		shop_item_8_get_text.text = shop_item_1_get_text.text;
		
		// The set items' buttons 2 and 3 copy set item 1's label, so all three show the same word.
		shop_set_item_1_get_text.text = "售罄";
		shop_set_item_2_get_text.text = shop_set_item_1_get_text.text;
		shop_set_item_3_get_text.text = shop_set_item_1_get_text.text;
		
		// The confirm button gets its own literal, even though it matches the item buy label.
		shop_buy_btn_ok_text.text = "购买";
		shop_buy_btn_no_text.text = "取消";
		
		shop_no_gem_btn_text.text = "确认";
		shop_no_gem_text.text = "没有足够的首饰！";
		
		bonus_pop_text.text = "供应完成！";
		bonus_pop_btn_text.text = "确认";
		
		
		shop_btn_gold.text = "黄金";
		shop_btn_iron.text = "铁";
		shop_btn_gem.text = "宝石";
		
		consumables_pop_gold_text.text = "兑换黄金的铁";
		consumables_pop_iron_text.text = "交换黄金的铁";
		consumables_pop_gem_text.text = "每个列表只有一次！";
		
		// The second exchange button copies the first, and the three consumable close buttons
		// likewise copy the first close label.
		btn_consumables_ok_1_text.text = "交换";
		btn_consumables_ok_2_text.text = btn_consumables_ok_1_text.text;
		
		btn_consumables_close_1_text.text = "关闭";
		btn_consumables_close_2_text.text = btn_consumables_close_1_text.text;
		btn_consumables_close_3_text.text = btn_consumables_close_1_text.text;
		
		// The three gem purchase buttons share buy_gem_1_text's string.
		buy_gem_1_text.text = "购买";
		buy_gem_2_text.text = buy_gem_1_text.text;
		buy_gem_3_text.text = buy_gem_1_text.text;
		
		//dungeon
		dungeon_text_1.text = "老板地牢";
		dungeon_text_info_1.text = "一个强大的老板出现了！";
		
		dungeon_text_2.text = "无限地下城";
		dungeon_text_info_2.text = "怪物出现无限！";
		
		// Both dungeon messages repeat the same literal instead of copying each other, so changing
		// one does not change the other.
		dungeon_no_money_text_1.text = "没有足够的钥匙";
		dungeon_no_money_text_2.text = "没有足够的钥匙";
		
		dungeton_start_btn_text_1.text = "进入";
		dungeton_start_btn_text_2.text = "进入";
		dungeon_close_btn_text.text = "关闭";
		
		// The "\n" breaks the dungeon footer into two lines.
		dungeon_bottom_info_text.text = "在老板地牢里\n你会赢得一个金盒子！";
		
		//업적
		archive_item_1_btn_text.text = "得到";
		
		// The twelve archive titles match the twelve achievement buttons set just below.
		archive_1_text.text = "舞台";
		archive_2_text.text = "玩家等级";
		archive_3_text.text = "攻击力";
		archive_4_text.text = "怪物去除";
		archive_5_text.text = "卸下老板";
		archive_6_text.text = "武器加强";
		archive_7_text.text = "武器生产";
		archive_8_text.text = "组合实现";
		archive_9_text.text = "地牢进入";
		archive_10_text.text = "治疗魔法";
		archive_11_text.text = "攻击魔法";
		archive_12_text.text = "重生";
		
		archive_item_2_btn_text.text = archive_item_1_btn_text.text;
		archive_item_3_btn_text.text = archive_item_1_btn_text.text;
		archive_item_4_btn_text.text = archive_item_1_btn_text.text;
		archive_item_5_btn_text.text = archive_item_1_btn_text.text;
		archive_item_6_btn_text.text = archive_item_1_btn_text.text;
		archive_item_7_btn_text.text = archive_item_1_btn_text.text;
		archive_item_8_btn_text.text = archive_item_1_btn_text.text;
		archive_item_9_btn_text.text = archive_item_1_btn_text.text;
		archive_item_10_btn_text.text = archive_item_1_btn_text.text;
		archive_item_11_btn_text.text = archive_item_1_btn_text.text;
		archive_item_12_btn_text.text = archive_item_1_btn_text.text;
		
		//팝업닫기
		btn_weapon_pop_close_text.text = dungeon_close_btn_text.text;
		btn_summon_pop_close_text.text = dungeon_close_btn_text.text;
		btn_shop_pop_close_text.text = dungeon_close_btn_text.text;
		btn_archive_pop_close_text.text = dungeon_close_btn_text.text;
		
		//엔딩
		end_text_1.text = "谢谢！";
		end_text_2.text = "你已经完成了所有的故事！";
	}
}
