/*
 * Fills a game screen's UI labels with text in the chosen language and builds a few name strings
 * that other scripts read. Awake restores a saved language tag, or picks one from the device
 * language through the languages table, and then calls that language's setter. A setter such as
 * text_japan_set first stores the tag in the static language_string. It then calls
 * btn_language_set, which swaps the language button's picture and hands the dark shop its language
 * code. Only after that does it write every Text label. The name helpers further down read labels
 * that a setter has already written, so their output follows the last language applied.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class text_script : MonoBehaviour
{
	public void text_japan_set()
	{
		// This must come before btn_language_set, because that call goes on to
		// dark_item_language_set, which reads language_string to find the dark shop's code. Here
		// "JAPAN" maps to "JPN".
		language_string = "JAPAN" ;
		
		// Index 9 picks the button sprite for this language. Because this runs before any label is
		// written, the dark shop gets its names even if a later label assignment throws.
		btn_language_set (9) ;
		
		text_auto.text = "自動攻撃" ;
		
		text_battle_out.text = "村に戻る" ;
		
		text_state.text = "キャラクター" ;
		
		text_sword.text = "武器" ;

		pop_sword.text = "武器強化" ;

		text_blacksmith.text = "鍛冶屋" ;
		
		pop_blacksmith.text = "鍛冶屋" ;
		
		text_cloth.text = "鎧" ;
		
		pop_cloth.text = "鎧" ;
		
		text_item.text = "宝物" ;
		
		pop_item.text = "宝物" ;
		
		text_revival.text = "転生" ;
		
		pop_revival.text = "転生" ;
		
		text_dungeon.text = "ダンジョン" ;
		
		pop_dungeon.text = "ダンジョン" ;
		
		text_shop.text = "ショップ" ;
		
		pop_shop.text = "ショップ" ;
		
		text_achieve.text = "業績" ;
		
		pop_achieve.text = "業績" ;
		
		text_option.text = "オプション" ;
		
		text_battle_start.text = "バトル!" ;
		
		home_pop_wait_text.text = "ステージが変わる中です。\nお待ちください。" ;
		
		// One Text holds fifteen stat names, one per line through the \n breaks. Inserting or
		// removing a name moves every later name to a different row.
		state_text_1_Text.text = "最大体力\n平均攻撃力\nクリティカル攻撃力\nクリティカル確率\nオートプレイの攻撃\n被害減少\nフィーバータイム\nゴールドボーナス\n鉄ボーナス\n経験値ボーナス\n武器強化費用\n鍛冶屋費用\nプーディの回復量\nネロの攻撃力\n転生回数" ;
		
		auto_play_text_1.text = "自動攻撃を開始" ;
		
		auto_play_text_2.text = "自動攻撃の中にはボスステージに\n進入することができません" ;
		
		auto_play_ing_text.text = "オートプレイ中です。" ;
		
		auto_play_ing_text_2.text = "ボスクリアに失敗し！";
		
		home_back_pop_text.text = "村に戻ってよろしいですか"  ;
		
		next_btn_text.text = "次" ;
		
		next_btn_all_black_text.text = "次" ;
		
		btn_option_ok_text.text = "確認" ;
		
		language_setting_text.text = "言語設定" ;
		
		option_text_music.text = "背景音" ;
		
		option_text_music_on.text = "オン" ;
		
		option_text_music_off.text = "オフ" ;
		
		option_text_sound.text = "効果音" ;
		
		option_text_sound_on.text = "オン" ;
		
		option_text_sound_off.text = "オフ" ;
		
		option_text_google.text = "グーグルプレー" ;
		
		option_text_google_on.text = "ログイン" ;
		
		option_text_google_off.text = "ログアウト" ;
		
		option_text_cloud.text = "クラウドデータ" ;
		
		option_text_cloud_on.text = "セーブ" ;
		
		option_text_cloud_off.text = "ロード" ;
		
		option_text_ranking.text = "ランク" ;
		
		option_text_archive.text = "業績" ;
		
		option_text_share.text = "共有" ;
		
		cloud_save_text.text = "グーグルやクラウドに\nデータをセーブしますか" ;
		
		cloud_save_text_yes.text = "セーブ" ;
		
		cloud_save_text_no.text = "閉じる" ;
		
		cloud_load_text.text = "グーグルやクラウドで\nデータをロードしますか" ;
		
		cloud_load_text_yes.text = "ロード" ;
		
		cloud_load_text_no.text = "閉じる" ;
		
		cloud_pop_chk_text.text = "クラウドストレージの\n状態を確認してください" ;
		
		revival_no_text_1.text = "霊魂再来は100レベル以降に\n可能です" ;
		
		revival_no_text_2.text = "転生市大量の宝石を獲得します" ;
		
		btn_revival_pop_close_text_1.text = "閉じる" ;
		
		revival_yes_text_1.text = "転生時金と鉄消えて、すべての武器とプレイヤーの\nレベルが1レベルに初期化されます" ;
		
		revival_yes_text_2.text = "宝石獲得" ;
		
		btn_revival_ok_text.text = "転生すること" ;
		
		btn_revival_pop_close_text_2.text = "閉じる" ;
		
		revival_reward_text_1.text = "保有する武器補償 :" ;
		
		revival_reward_text_2.text = "レベルアップ補償 :" ;
		
		revival_reward_text_3.text = "ステージ補償 :" ;
		
		sword_now_use.text = "使用中" ;
		
		sword_upgrade_btn_text.text = "強化" ;
		
		sword_upgrade_after.text = "強化後攻撃力" ;
		
		sword_cost_no_text.text = "強化費用が不足します" ;
		
		sword_upgrade_pop_use.text = "装着" ;
		
		sword_upgrade_pop_close.text = "閉じる" ;
		
		sword_pop_close.text = "閉じる" ;
		
		// use_lv_no is a plain string field, not a Text, so nothing on screen changes here. The
		// trailing colon and space are part of the stored value.
		use_lv_no = "プレイヤーのレベル不足！ Lv ： " ;
		
		// collect_text_summon copies this label's text in the summon section further down. This
		// assignment has to stay above that copy, or the summon label picks up the old scene text.
		collect_text_weapon.text = "収集率" ;

		collect_text_armor.text = "収集率" ;
		
		blacksmith_make_text.text = "製作する兵器を選択してください" ;
		
		blacksmith_make_text_iron.text = "一般製作" ;
		
		blacksmith_make_text_gem.text = "直ちに製作" ;
		
		blacksmith_time_text.text = "所要時間" ;
		
		blacksmith_make_text_ad.text = "直ちに製作" ;
		
		btn_now_use_text.text = "今着用" ;
		
		view_sword_text.text = "兵器一覧" ;
		
		
		btn_auto_start_text.text = "開始" ;
		
		btn_auto_pop_close_text.text = "閉じる" ;
		
		auto_no_pop_text.text = "ダンジョンとボスの戦闘では\n自動攻撃を使用できません" ;
		
		btn_auto_no_text.text = "確認" ;
		
		btn_homeback_text.text = "帰還" ;
		
		btn_homeback_pop_close_text.text = "閉じる" ;
		
		
		end_pop_text.text = "ゲームを終了しますか" ;
		
		btn_game_end_text.text = "終了" ;
		
		btn_game_end_pop_close_text.text = "閉じる" ;
		
		
		continue_pop_text.text = "復活しますか" ;
		
		continue_text_text.text = "復活" ;
		
		continue_text_close_text.text = "村帰還" ;
		
		
		
		btn_state_pop_close_text.text = "確認" ;
		
		total_point_text.text = "能力ポイント" ;
		
		// Four stat names split by \n, one per line, in the order vitality, attack, agility, luck.
		// The state_info_text_1 to _4 labels below use the same order.
		state_point_text.text = "生命力\n攻撃力\n敏捷性\n幸運" ;
		
		state_pop_more.text = "詳細" ;
		
		state_pop_back.text = "戻る" ;
		
		state_info_text_1.text = "生命力" ;
		
		state_info_text_1_1.text = "最大HPが増加します。" ;
		
		state_info_text_2.text = "攻撃力" ;
		
		state_info_text_2_1.text = "攻撃力が増加します。" ;
		
		state_info_text_3.text = "敏捷性" ;
		
		state_info_text_3_1.text = "クリティカル攻撃力と\nオートプレイ速度の増加(Max : 5 Hit/超)" ;
		
		state_info_text_4.text = "幸運" ;
		
		state_info_text_4_1.text = "ゴールドと鉄獲得量が増加します\nゴールドボックス獲得確率が増加します。" ;
		
		btn_state_info_pop_close_text.text = "確認" ;
		// ◆◆◆◆◆鎧◆◆◆◆◆
		
		armor_use_text_0.text = "着用" ;
		
		// armor_use_text_1 to _19 copy whatever armor_use_text_0 holds at this moment. That is why
		// armor_use_text_0 is written just above; moving its assignment lower would copy the
		// scene's old text into all nineteen.
		armor_use_text_1.text = armor_use_text_0.text												;
		
		armor_use_text_2.text = armor_use_text_0.text												;
		
		armor_use_text_3.text = armor_use_text_0.text												;
		
		armor_use_text_4.text = armor_use_text_0.text												;
		
		armor_use_text_5.text = armor_use_text_0.text												;
		
		armor_use_text_6.text = armor_use_text_0.text												;
		
		armor_use_text_7.text = armor_use_text_0.text												;
		
		armor_use_text_8.text = armor_use_text_0.text												;
		
		armor_use_text_9.text = armor_use_text_0.text												;
		
		armor_use_text_10.text = armor_use_text_0.text												;
		
		armor_use_text_11.text = armor_use_text_0.text												;
		
		armor_use_text_12.text = armor_use_text_0.text												;
		
		armor_use_text_13.text = armor_use_text_0.text												;
		
		armor_use_text_14.text = armor_use_text_0.text												;
		
		armor_use_text_15.text = armor_use_text_0.text												;
		
		armor_use_text_16.text = armor_use_text_0.text												;
		
		armor_use_text_17.text = armor_use_text_0.text												;
		
		armor_use_text_18.text = armor_use_text_0.text												;
		
		armor_use_text_19.text = armor_use_text_0.text												;


		// ◆◆◆召喚獣◆◆◆
		
		collect_text_summon.text = collect_text_weapon.text						;
		
		// Writing the tab label here also affects set_text_summon_name, which reads
		// text_summon.text to build summon_string.
		text_summon.text		= "召喚獣"	;
		
		summon_pop_text.text	= "召喚獣"		;
		
		summon_use_text_0.text = "裝着"		;

		
		// Like the armour buttons, summon_use_text_1 to _14 copy the _0 label written just above,
		// so _0 must be set first.
		summon_use_text_1.text =	summon_use_text_0.text				;
		
		summon_use_text_2.text =	summon_use_text_0.text				;
		
		summon_use_text_3.text =	summon_use_text_0.text				;
		
		summon_use_text_4.text =	summon_use_text_0.text				;
		
		summon_use_text_5.text =	summon_use_text_0.text				;
		
		summon_use_text_6.text =	summon_use_text_0.text				;
		
		summon_use_text_7.text =	summon_use_text_0.text				;
		
		summon_use_text_8.text =	summon_use_text_0.text				;
		
		summon_use_text_9.text =	summon_use_text_0.text				;
		
		summon_use_text_10.text =	summon_use_text_0.text				;
		
		summon_use_text_11.text =	summon_use_text_0.text				;
		
		summon_use_text_12.text =	summon_use_text_0.text				;
		
		summon_use_text_13.text =	summon_use_text_0.text				;
		
		summon_use_text_14.text =	summon_use_text_0.text				;

		// This close label is copied again by treaser_get_btn_no_text and
		// treaser_upgrade_btn_no_text in the treasure section, so it has to be written before
		// them.
		btn_artifact_pop_close_text.text = "閉じる"					;
		
		// ◆◆◆宝物◆◆◆
		
		treaser_state_btn_text.text = "詳細表示"		;
		
		treaser_get_btn_text.text = "宝物獲得"			;
		
		
		treasure_box_btn_text_1.text = "強化"			;

		// treasure_box_btn_text_2 to _24 all copy treasure_box_btn_text_1, which is set just
		// above.
		treasure_box_btn_text_2.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_3.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_4.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_5.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_6.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_7.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_8.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_9.text = treasure_box_btn_text_1.text		;

		treasure_box_btn_text_10.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_11.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_12.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_13.text = treasure_box_btn_text_1.text	;
		
		treasure_box_btn_text_14.text = treasure_box_btn_text_1.text	;
		
		treasure_box_btn_text_15.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_16.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_17.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_18.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_19.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_20.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_21.text = treasure_box_btn_text_1.text	;
		
		treasure_box_btn_text_22.text = treasure_box_btn_text_1.text	;
		
		treasure_box_btn_text_23.text = treasure_box_btn_text_1.text	;

		treasure_box_btn_text_24.text = treasure_box_btn_text_1.text	;

		// treaser_get_btn_end_text and treaser_get_set_no_btn_text copy this confirm label on the
		// next lines.
		treaser_get_btn_ok_text.text = "確認"						;
		
		treaser_get_btn_no_text.text = btn_artifact_pop_close_text.text		;
		
		treaser_get_btn_end_text.text = treaser_get_btn_ok_text.text		;
		
		treaser_get_set_no_btn_text.text = treaser_get_btn_ok_text.text		;
		
		treaser_upgrade_max_text.text = "最高レベル"		;
		
		treaser_upgrade_btn_no_text.text = btn_artifact_pop_close_text.text		;
		
		treaser_upgrade_btn_ok_text.text = "強化"		;
		
		
		mammon_artifact_name.text = "マモンの魂"		;
		
		mammon_artifact_info_1.text = "打撃時に少量の"		;
		
		mammon_artifact_info_2.text = "生命力吸収"		;
		
		lilith_artifact_name.text = "リリスの翼"		;
		
		lilith_artifact_info_1.text = "自動攻撃スピード"		;
		
		lilith_artifact_info_2.text = "+1 ヒット"		;
		
		// king_sword_name is a static string, not a Text. It holds the last language's value until
		// another setter overwrites it, and any script can read it without a text_script
		// reference.
		king_sword_name = "魔王の剣"		;
		
		
		
		// ◆◆◆ショップ◆◆◆
		
		shop_bullet_text_1.text = "消耗品"		;
		
		shop_bullet_text_2.text = "広告視聴補償"		;
		
		shop_bullet_text_3.text = "アイテム購入"		;
		
		shop_bullet_text_4.text = "セットアイテム割引"		;
		
		shop_ad_atk_text.text = "戦争の鼓"	;
		
		shop_ad_atk_info_text.text = "10分間\n攻撃力 X2,体力 X2"		;
		
		shop_ad_atk_btn_text.text = "活性"		;
		
		shop_ad_gold_text.text = "小型普及品箱"		;
		
		shop_ad_gold_info_text.text = "ゴールド/鉄/宝石を\n支援を受けます"		;
		
		shop_ad_gold_btn_text.text = "無料受ける"		;
		
		
		shop_ad_gold_text_2.text = "大型補給品箱"		;
		
		shop_ad_gold_info_text_2.text = "ゴールド/鉄/宝石を\n支援を受けます"		;
		
		shop_ad_gold_btn_text_2.text = "無料受ける"		;
		
		shop_item_1_text.text          = "復活魔法書"		;
		
		shop_item_1_info_text.text     = "1回の自動復活\n(ステージごとに再アクティブ)"		;
		
		
		shop_item_2_text.text		   = "風のブーツ"		;
		
		shop_item_2_info_text.text     = "自動攻撃スピード\n+2 ヒット"		;
		
		
		shop_item_3_text.text		   = "黄金鉄板"		;
		
		shop_item_3_info_text.text	    = "鍛冶屋製作時間除去"		;
		
		
		shop_item_4_text.text		   = "森の整数"		;
		
		shop_item_4_info_text.text     = "経験値獲得2倍"		;
		
		
		shop_item_5_text.text		   = "無限のネックレス"		;
		
		shop_item_5_info_text.text     = "ステージ X 攻撃力 2%\n(Max : 1000%)"		;
		
		
		shop_item_6_text.text		   = "無限の喇叭"		;
		
		shop_item_6_info_text.text     = "ステージ X 体力 2%\n(Max : 1000%)"		;
		
		
		shop_item_7_text.text		   = "均衡のランプ"		;
		
		shop_item_7_info_text.text     = "レベル X 攻撃力 1%\n(Max : 2000%)"		;
		
		
		shop_item_8_text.text		   = "均衡の保護帯"		;
		
		shop_item_8_info_text.text     = "レベル X 体力 1%\n(Max : 2000%)"		;
		
		
		shop_set_item_1_text.text      = "迅速セット"		;
		
		shop_set_item_1_info_text.text = "復活魔法書\n風のブーツ\n黄金守"		;
		
		
		
		shop_set_item_2_text.text      = "無限セット"		;
		
		shop_set_item_2_info_text.text = "無限のネックレス\n無限の喇叭"		;
		
		
		
		shop_set_item_3_text.text      = "均衡セット"		;
		
		shop_set_item_3_info_text.text = "均衡のランプ\n均衡の保護帯"		;
		
		
		
		shop_item_1_get_text.text      = "購買完了"		;
		
		shop_item_2_get_text.text      = "購買完了"		;
		
		shop_item_3_get_text.text      = "購買完了"		;

		shop_item_4_get_text.text      = "購買完了"		;
		
		shop_item_5_get_text.text      = "購買完了"		;
		
		shop_item_6_get_text.text      = "購買完了"		;

		shop_item_7_get_text.text      = "購買完了"		;
		
		shop_item_8_get_text.text      = "購買完了"		;
		
		shop_set_item_1_get_text.text  = "邁進"		;
		
		shop_set_item_2_get_text.text  = "邁進"		;
		
		shop_set_item_3_get_text.text  = "邁進"		;
		
		shop_buy_btn_ok_text.text      = "購買"		;
		
		shop_buy_btn_no_text.text      = "キャンセル"		;
		
		shop_no_gem_btn_text.text      = "確認"		;
		
		shop_no_gem_text.text      = "宝石が不足します"		;
		
		bonus_pop_text.text      = "支援金を獲得しました"		;
		
		bonus_pop_btn_text.text      = "確認"		;
		
		
		shop_btn_gold.text      = "ゴールド"		;
		
		shop_btn_iron.text      = "鉄"		;
		
		shop_btn_gem.text      = "宝石"		;
		
		consumables_pop_gold_text.text      = "鉄をゴールドで交換します"		;
		
		consumables_pop_iron_text.text      = "ゴールドを鉄で交換します"		;
		
		consumables_pop_gem_text.text      = "1回ずつだけ購入できます"		;
		
		btn_consumables_ok_1_text.text      = "交換すること"		;
		
		btn_consumables_ok_2_text.text      = "交換すること"		;
		
		btn_consumables_close_1_text.text      = "閉じる"		;
		
		btn_consumables_close_2_text.text      = "閉じる"		;
		
		btn_consumables_close_3_text.text      = "閉じる"		;
		
		buy_gem_1_text.text      = "購買完了"		;
		
		buy_gem_2_text.text      = "購買完了"		;
		
		buy_gem_3_text.text      = "購買完了"		;
		
		// ◆◆◆ダンジョン◆◆◆
		
		dungeon_text_1.text      = "ボスダンジョン"		;
		
		dungeon_text_info_1.text      = "強力なボスが\n出現します！"		;
		
		
		dungeon_text_2.text      = "無限ダンジョン"		;
		
		dungeon_text_info_2.text      = "一般モンスターが\n無限に登場します！"		;
		
		dungeon_no_money_text_1.text      = "キーが足りない！"		;
		
		dungeon_no_money_text_2.text      = "キーが足りない！"		;
		
		dungeton_start_btn_text_1.text      = "立場"		;
		
		dungeton_start_btn_text_2.text      = "立場"		;
		
		// The four close buttons in the PLAY section copy this label, so it has to be written
		// before them.
		dungeon_close_btn_text.text      = "閉じる"		;
		
		dungeon_bottom_info_text.text      = "ダンジョンでは、宝石がドロップされます。\nボスクリア時金の箱を獲得！"		;
		
		// ◆◆◆アキボーング◆◆◆
		
		archive_item_1_btn_text.text      = "受ける"		;
		
		archive_1_text.text      = "ステージクリア"		;
		
		archive_2_text.text      = "レベルアップに達成した"		;
		
		archive_3_text.text      = "攻撃力に達成した"		;
		
		archive_4_text.text      = "一般モンスター処置"		;
		
		archive_5_text.text      = "ボスモンスター処置"		;
		
		archive_6_text.text      = "兵器強化"		;
		
		archive_7_text.text      = "兵器製作"		;
		
		archive_8_text.text      = "コンボ達成"		;
		
		archive_9_text.text      = "ダンジョン入場"		;
		
		archive_10_text.text      = "ヒルズキル発動"		;
		
		archive_11_text.text      = "攻撃スキル発動"		;
		
		archive_12_text.text      = "転生"		;


		// archive_item_2 to _12 copy archive_item_1_btn_text, which is set at the top of this
		// section.
		archive_item_2_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_3_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_4_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_5_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_6_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_7_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_8_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_9_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_10_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_11_btn_text.text      = archive_item_1_btn_text.text		;
		
		archive_item_12_btn_text.text      = archive_item_1_btn_text.text		;
		
		// ◆◆◆PLAY◆◆◆
		
		btn_weapon_pop_close_text.text = dungeon_close_btn_text.text		;
		
		btn_summon_pop_close_text.text = dungeon_close_btn_text.text		;
		
		btn_shop_pop_close_text.text = dungeon_close_btn_text.text		;
				
		btn_archive_pop_close_text.text = dungeon_close_btn_text.text		;
		
		end_text_1.text = "ありがとうございます！" ;
		
		end_text_2.text = "すべてのストーリーを完了しました！" ;
	}

	/// <summary>
	/// Static, so the tag is shared by every text_script instance and readable as
	/// text_script.language_string. Awake writes it, and so does each language setter.
	/// </summary>
	public static string language_string;
	public static string king_sword_name;
	/// <summary>
	/// Written by sword_make_name_chk as the weapon tab label, a space, and a number.
	/// </summary>
	public static string sword_make_name_string;

	/// <summary>
	/// name_string_set writes this. set_text_summon_name also overwrites it as a side effect when
	/// it names Ares.
	/// </summary>
	public string name_string;
	public string armor_name_string;
	/// <summary>
	/// The summon tab label with a trailing space, followed in use by summon_name_string.
	/// </summary>
	public string summon_string;
	public string summon_name_string;
	public string use_lv_no;

	// The option screen's language button: its picture is the chosen language's, one sprite a
	// language at the index the setters pass to btn_language_set.
	public Image btn_language_Image;
	/// <summary>
	/// Holds the sprite_img array that btn_language_set indexes with the number a setter passes. A
	/// number past the array's end throws.
	/// </summary>
	public sprite_script btn_language_sprite_script;

	// The stage the party is on, "stage-sub stage", as stage_num_set writes it.
	public Text stage_text;

	/// <summary>
	/// Every Text below is a scene reference set in the Inspector. If one is left unassigned,
	/// writing its .text throws, and every assignment after it in that setter is skipped.
	/// </summary>
	public Text archive_10_text;
	public Text archive_11_text;
	public Text archive_12_text;
	public Text archive_1_text;
	public Text archive_2_text;
	public Text archive_3_text;
	public Text archive_4_text;
	public Text archive_5_text;
	public Text archive_6_text;
	public Text archive_7_text;
	public Text archive_8_text;
	public Text archive_9_text;
	public Text archive_item_10_btn_text;
	public Text archive_item_11_btn_text;
	public Text archive_item_12_btn_text;
	public Text archive_item_1_btn_text;
	public Text archive_item_2_btn_text;
	public Text archive_item_3_btn_text;
	public Text archive_item_4_btn_text;
	public Text archive_item_5_btn_text;
	public Text archive_item_6_btn_text;
	public Text archive_item_7_btn_text;
	public Text archive_item_8_btn_text;
	public Text archive_item_9_btn_text;
	public Text armor_use_text_0;
	public Text armor_use_text_1;
	public Text armor_use_text_10;
	public Text armor_use_text_11;
	public Text armor_use_text_12;
	public Text armor_use_text_13;
	public Text armor_use_text_14;
	public Text armor_use_text_15;
	public Text armor_use_text_16;
	public Text armor_use_text_17;
	public Text armor_use_text_18;
	public Text armor_use_text_19;
	public Text armor_use_text_2;
	public Text armor_use_text_3;
	public Text armor_use_text_4;
	public Text armor_use_text_5;
	public Text armor_use_text_6;
	public Text armor_use_text_7;
	public Text armor_use_text_8;
	public Text armor_use_text_9;
	public Text auto_no_pop_text;
	public Text auto_play_ing_text;
	public Text auto_play_ing_text_2;
	public Text auto_play_text_1;
	public Text auto_play_text_2;
	public Text blacksmith_make_text;
	public Text blacksmith_make_text_ad;
	public Text blacksmith_make_text_gem;
	public Text blacksmith_make_text_iron;
	public Text blacksmith_time_text;
	public Text bonus_pop_btn_text;
	public Text bonus_pop_text;
	public Text btn_archive_pop_close_text;
	public Text btn_artifact_pop_close_text;
	public Text btn_auto_no_text;
	public Text btn_auto_pop_close_text;
	public Text btn_auto_start_text;
	public Text btn_consumables_close_1_text;
	public Text btn_consumables_close_2_text;
	public Text btn_consumables_close_3_text;
	public Text btn_consumables_ok_1_text;
	public Text btn_consumables_ok_2_text;
	public Text btn_game_end_pop_close_text;
	public Text btn_game_end_text;
	public Text btn_homeback_pop_close_text;
	public Text btn_homeback_text;
	public Text btn_now_use_text;
	public Text btn_option_ok_text;
	public Text btn_revival_ok_text;
	public Text btn_revival_pop_close_text_1;
	public Text btn_revival_pop_close_text_2;
	public Text btn_shop_pop_close_text;
	public Text btn_state_info_pop_close_text;
	public Text btn_state_pop_close_text;
	public Text btn_summon_pop_close_text;
	public Text btn_weapon_pop_close_text;
	public Text buy_gem_1_text;
	public Text buy_gem_2_text;
	public Text buy_gem_3_text;
	public Text cloud_load_text;
	public Text cloud_load_text_no;
	public Text cloud_load_text_yes;
	public Text cloud_pop_chk_text;
	public Text cloud_save_text;
	public Text cloud_save_text_no;
	public Text cloud_save_text_yes;
	public Text collect_text_armor;
	public Text collect_text_summon;
	public Text collect_text_weapon;
	public Text consumables_pop_gem_text;
	public Text consumables_pop_gold_text;
	public Text consumables_pop_iron_text;
	public Text continue_pop_text;
	public Text continue_text_close_text;
	public Text continue_text_text;
	public Text dungeon_bottom_info_text;
	public Text dungeon_close_btn_text;
	public Text dungeon_no_money_text_1;
	public Text dungeon_no_money_text_2;
	public Text dungeon_text_1;
	public Text dungeon_text_2;
	public Text dungeon_text_info_1;
	public Text dungeon_text_info_2;
	public Text dungeton_start_btn_text_1;
	public Text dungeton_start_btn_text_2;
	public Text end_pop_text;
	public Text end_text_1;
	public Text end_text_2;
	public Text home_back_pop_text;
	public Text home_pop_wait_text;
	public Text language_setting_text;
	public Text lilith_artifact_info_1;
	public Text lilith_artifact_info_2;
	public Text lilith_artifact_name;
	public Text mammon_artifact_info_1;
	public Text mammon_artifact_info_2;
	public Text mammon_artifact_name;
	public Text next_btn_all_black_text;
	public Text next_btn_text;
	public Text option_text_archive;
	public Text option_text_cloud;
	public Text option_text_cloud_off;
	public Text option_text_cloud_on;
	public Text option_text_google;
	public Text option_text_google_off;
	public Text option_text_google_on;
	public Text option_text_music;
	public Text option_text_music_off;
	public Text option_text_music_on;
	public Text option_text_ranking;
	public Text option_text_share;
	public Text option_text_sound;
	public Text option_text_sound_off;
	public Text option_text_sound_on;
	public Text pop_achieve;
	public Text pop_blacksmith;
	public Text pop_cloth;
	public Text pop_dungeon;
	public Text pop_item;
	public Text pop_revival;
	public Text pop_shop;
	public Text pop_sword;
	public Text revival_no_text_1;
	public Text revival_no_text_2;
	public Text revival_reward_text_1;
	public Text revival_reward_text_2;
	public Text revival_reward_text_3;
	public Text revival_yes_text_1;
	public Text revival_yes_text_2;
	public Text shop_ad_atk_btn_text;
	public Text shop_ad_atk_info_text;
	public Text shop_ad_atk_text;
	public Text shop_ad_gold_btn_text;
	public Text shop_ad_gold_btn_text_2;
	public Text shop_ad_gold_info_text;
	public Text shop_ad_gold_info_text_2;
	public Text shop_ad_gold_text;
	public Text shop_ad_gold_text_2;
	public Text shop_btn_gem;
	public Text shop_btn_gold;
	public Text shop_btn_iron;
	public Text shop_bullet_text_1;
	public Text shop_bullet_text_2;
	public Text shop_bullet_text_3;
	public Text shop_bullet_text_4;
	public Text shop_buy_btn_no_text;
	public Text shop_buy_btn_ok_text;
	public Text shop_item_1_get_text;
	public Text shop_item_1_info_text;
	public Text shop_item_1_text;
	public Text shop_item_2_get_text;
	public Text shop_item_2_info_text;
	public Text shop_item_2_text;
	public Text shop_item_3_get_text;
	public Text shop_item_3_info_text;
	public Text shop_item_3_text;
	public Text shop_item_4_get_text;
	public Text shop_item_4_info_text;
	public Text shop_item_4_text;
	public Text shop_item_5_get_text;
	public Text shop_item_5_info_text;
	public Text shop_item_5_text;
	public Text shop_item_6_get_text;
	public Text shop_item_6_info_text;
	public Text shop_item_6_text;
	public Text shop_item_7_get_text;
	public Text shop_item_7_info_text;
	public Text shop_item_7_text;
	public Text shop_item_8_get_text;
	public Text shop_item_8_info_text;
	public Text shop_item_8_text;
	public Text shop_no_gem_btn_text;
	public Text shop_no_gem_text;
	public Text shop_set_item_1_get_text;
	public Text shop_set_item_1_info_text;
	public Text shop_set_item_1_text;
	public Text shop_set_item_2_get_text;
	public Text shop_set_item_2_info_text;
	public Text shop_set_item_2_text;
	public Text shop_set_item_3_get_text;
	public Text shop_set_item_3_info_text;
	public Text shop_set_item_3_text;
	public Text state_info_text_1;
	public Text state_info_text_1_1;
	public Text state_info_text_2;
	public Text state_info_text_2_1;
	public Text state_info_text_3;
	public Text state_info_text_3_1;
	public Text state_info_text_4;
	public Text state_info_text_4_1;
	public Text state_point_text;
	public Text state_pop_back;
	public Text state_pop_more;
	public Text state_text_1_Text;
	public Text summon_pop_text;
	public Text summon_use_text_0;
	public Text summon_use_text_1;
	public Text summon_use_text_10;
	public Text summon_use_text_11;
	public Text summon_use_text_12;
	public Text summon_use_text_13;
	public Text summon_use_text_14;
	public Text summon_use_text_2;
	public Text summon_use_text_3;
	public Text summon_use_text_4;
	public Text summon_use_text_5;
	public Text summon_use_text_6;
	public Text summon_use_text_7;
	public Text summon_use_text_8;
	public Text summon_use_text_9;
	public Text sword_cost_no_text;
	public Text sword_now_use;
	public Text sword_pop_close;
	public Text sword_upgrade_after;
	public Text sword_upgrade_btn_text;
	public Text sword_upgrade_pop_close;
	public Text sword_upgrade_pop_use;
	public Text text_achieve;
	public Text text_auto;
	public Text text_battle_out;
	public Text text_battle_start;
	public Text text_blacksmith;
	public Text text_cloth;
	public Text text_dungeon;
	public Text text_item;
	public Text text_option;
	public Text text_revival;
	public Text text_shop;
	public Text text_state;
	public Text text_summon;
	public Text text_sword;
	public Text total_point_text;
	public Text treaser_get_btn_end_text;
	public Text treaser_get_btn_no_text;
	public Text treaser_get_btn_ok_text;
	public Text treaser_get_btn_text;
	public Text treaser_get_set_no_btn_text;
	public Text treaser_state_btn_text;
	public Text treaser_upgrade_btn_no_text;
	public Text treaser_upgrade_btn_ok_text;
	public Text treaser_upgrade_max_text;
	public Text treasure_box_btn_text_1;
	public Text treasure_box_btn_text_10;
	public Text treasure_box_btn_text_11;
	public Text treasure_box_btn_text_12;
	public Text treasure_box_btn_text_13;
	public Text treasure_box_btn_text_14;
	public Text treasure_box_btn_text_15;
	public Text treasure_box_btn_text_16;
	public Text treasure_box_btn_text_17;
	public Text treasure_box_btn_text_18;
	public Text treasure_box_btn_text_19;
	public Text treasure_box_btn_text_2;
	public Text treasure_box_btn_text_20;
	public Text treasure_box_btn_text_21;
	public Text treasure_box_btn_text_22;
	public Text treasure_box_btn_text_23;
	public Text treasure_box_btn_text_24;
	public Text treasure_box_btn_text_3;
	public Text treasure_box_btn_text_4;
	public Text treasure_box_btn_text_5;
	public Text treasure_box_btn_text_6;
	public Text treasure_box_btn_text_7;
	public Text treasure_box_btn_text_8;
	public Text treasure_box_btn_text_9;
	public Text view_sword_text;

	// The dark shop's names, in the language dark_shop_script.dark_item_name_set is handed.
	public dark_shop_script dark_shop_dark_shop_script;

	/// <summary>
	/// Each language: the device's SystemLanguage name title_script matches, the tag kept as
	/// LANGUAGE_STRING, and the code dark_shop_script.dark_item_name_set takes.
	/// </summary>
	static readonly string[,] languages = {
		{ "Korean", "KOREA", "KOR" }, { "English", "ENGLISH", "ENG" }, { "Japanese", "JAPAN", "JPN" },
		{ "ChineseSimplified", "CHINA", "CHN" }, { "ChineseTraditional", "TAIWAN", "TWA" }, { "Russian", "RUSIA", "RUS" },
		{ "German", "GERMANY", "GER" }, { "Italian", "ITALY", "ITA" }, { "French", "FRANCE", "FRA" },
		{ "Turkish", "TURKEY", "TUR" }, { "Indonesian", "INDONESIA", "IND" }, { "Portuguese", "PORTUGAL", "POR" },
		{ "Spanish", "SPAIN", "SPA" }, { "Polish", "POLAND", "POL" } };

	/// <summary>
	/// Brings back the language game_manager.game_save keeps as LANGUAGE_STRING; with none saved
	/// (a missing key reads as empty) the device language decides, as on the title, and game_save
	/// keeps it from then on. Awake comes before every Start of the scene, whatever their order,
	/// so no Start (game_manager's calls into the sword and stage labels) runs before the tag and
	/// the setters' strings are back. A language without a setter here, or an unknown tag, leaves
	/// the scene's labels as they are; the dark shop gets its names in either case.
	/// </summary>
	void Awake()
	{
		// A tag saved earlier wins over the device language. It must be one of the column-1 tags
		// in languages for the dispatch below to match.
		language_string = PlayerPrefs.GetString("LANGUAGE_STRING");
		// Only an empty result, meaning no saved tag, falls back to the device language.
		if (language_string == "")
		{
			// The loop walks all fourteen rows. Column 0 holds SystemLanguage enum names, so the
			// loop compares against systemLanguage.ToString().
			for (int i = 0; i < languages.GetLength(0); i++)
			{
				// On a Japanese device, "Japanese" matches row 2 and the tag becomes "JAPAN". A
				// device language that is in no row leaves the tag empty.
				if (Application.systemLanguage.ToString() == languages[i, 0]) language_string = languages[i, 1];
			}
		}

		// Each setter named here stores its own tag and calls btn_language_set, so the dark shop
		// is handled there. Every other tag, including an empty one, skips straight to
		// dark_item_language_set. For example, "ENGLISH" changes no labels but still hands "ENG"
		// to the dark shop.
		if (language_string == "JAPAN") text_japan_set();
		else if (language_string == "RUSIA") text_rusia_set();
		else if (language_string == "CHINA") text_china_set();
		else if (language_string == "ITALY") text_italy_set();
		else dark_item_language_set();
	}

	/// <summary>
	/// Hands language_string to the dark shop by its code; an unknown tag hands nothing.
	/// </summary>
	void dark_item_language_set()
	{
		// The match is on column 1, the stored tag. An empty tag or any tag not in the table makes
		// no call, so the dark shop keeps whatever names it had.
		for (int i = 0; i < languages.GetLength(0); i++)
		{
			// The dark shop reference must be set for any matching tag. Row 1 sends "ENG", and row
			// 5 ("RUSIA") sends "RUS".
			if (language_string == languages[i, 1]) dark_shop_dark_shop_script.dark_item_name_set(languages[i, 2]);
		}
	}

	/// <summary>
	/// Puts a character's on-screen name into name_string. Only the spellings the scripts already
	/// use are held: the hero's from the title, Ares's from the story lines, Pudy's and Nero's
	/// from the stat and dark shop labels. Any other name, and every language without its own
	/// spelling, gets the Latin one.
	/// </summary>
	public void name_string_set(string name)
	{
		// The Latin names are written first, and the language blocks below overwrite only the
		// names they spell. A key that is not in this list writes nothing, so name_string keeps
		// the previous call's value. Matching is exact and case-sensitive.
		if (name == "player") name_string = "Corin";
		if (name == "robin") name_string = "Robin";
		if (name == "ares") name_string = "Ares";
		if (name == "duncan") name_string = "Duncan";
		if (name == "aron") name_string = "Aron";
		if (name == "kundu") name_string = "Kundu";
		if (name == "elisha") name_string = "Elisha";
		if (name == "pudy") name_string = "Pudy";
		if (name == "nero") name_string = "Nero";

		// For example, with "JAPAN", "pudy" becomes プーディ, while "robin" keeps "Robin" from the
		// defaults above.
		if (language_string == "JAPAN")
		{
			if (name == "player") name_string = "コリーヌ";
			if (name == "ares") name_string = "アレス";
			if (name == "pudy") name_string = "プーディ";
			if (name == "nero") name_string = "ネロ";
		}
		// "pudy" has no Russian spelling here, so under "RUSIA" it stays "Pudy".
		if (language_string == "RUSIA")
		{
			if (name == "player") name_string = "Корин";
			if (name == "ares") name_string = "Арес";
			if (name == "nero") name_string = "Нерон";
		}
		// Only the hero and Ares are respelled for "CHINA". The other keys keep their Latin names.
		if (language_string == "CHINA")
		{
			if (name == "player") name_string = "高璘";
			if (name == "ares") name_string = "阿瑞斯";
		}
	}

	/// <summary>
	/// The scripts hold no armour names, so an armour is named by the armour tab's label and its
	/// number (get_armor_num).
	/// </summary>
	public void set_text_armor_name(int num)
	{
		// The result depends on text_cloth.text at call time. Under Japanese, num 3 gives "鎧 3";
		// with no setter run, the number follows whatever label the scene shows.
		armor_name_string = text_cloth.text + " " + num;
	}

	/// <summary>
	/// summon_string is the summon tab's label, put before the summon's name. The names are the
	/// ones game_manager gives each summon's level (summon_ent_lv is 0 ... summon_oger_king_lv is
	/// 13); 14 is Ares, whose name follows the language.
	/// </summary>
	public void set_text_summon_name(int num)
	{
		// Fourteen names, for indices 0 to 13. The array is built anew on every call.
		string[] summon_names = new string[14] { "Ent", "Wolf", "White Wolf", "Lizard", "Turtle", "Crab", "Golem", "Ice Golem", "Fire Golem", "Sandman", "Iron Golem", "Skeleton", "Oger", "Oger King" };

		// This reads the tab label as it stands, so under Japanese summon_string becomes "召喚獣 ".
		summon_string = text_summon.text + " ";

		// 14 is handled before the array lookup because the array has no index 14. Any num below 0
		// or above 14 throws IndexOutOfRangeException.
		if (num == 14)
		{
			// This goes through name_string_set so that Ares gets the current language's spelling.
			// It overwrites name_string too, which a caller that set name_string earlier would
			// lose.
			name_string_set("ares");
			summon_name_string = name_string;
		}
		else summon_name_string = summon_names[num];
	}

	/// <summary>
	/// The scripts hold no sword names but the king's, so a sword made or found is named by the
	/// weapon tab's label and its number (new_sword_get_num).
	/// </summary>
	public void sword_make_name_chk(int num)
	{
		// This writes the static field, so the name is shared across instances. With the Japanese
		// labels, num 7 gives "武器 7".
		sword_make_name_string = text_sword.text + " " + num;
	}

	/// <summary>
	/// Writes the current stage and sub stage on the stage label, e.g. "12-3"; sub stage 5 is the
	/// boss.
	/// </summary>
	public void stage_num_set()
	{
		// Both parts come from game_manager's static fields, joined with a hyphen. stage_num 12
		// and stage_sub_num 3 give "12-3".
		stage_text.text = game_manager.stage_num + "-" + game_manager.stage_sub_num;
	}

	/// <summary>
	/// Shows the stage label when the party walks into a stage or sub stage. stage_num_set follows
	/// every call and writes the numbers.
	/// </summary>
	public void stage_text_view()
	{
		// This only shows the label and does not change its text. Until stage_num_set runs, it
		// shows whatever numbers were written last.
		stage_text.gameObject.SetActive(true);
	}

	/// <summary>
	/// Each setter calls this right after it sets language_string: the language button gets the
	/// chosen language's picture (9 Japanese, 3 Russian, 7 Chinese, 6 Italian) and the dark shop
	/// its names.
	/// </summary>
	public void btn_language_set(int num)
	{
		// num is only checked by the array itself, so a value outside sprite_img's range throws
		// before the dark shop is updated.
		btn_language_Image.sprite = btn_language_sprite_script.sprite_img[num];
		// This reads language_string, which is why each setter stores its tag before calling here.
		dark_item_language_set();
	}
}
