/*
 * Switches the interface to Russian by storing the language tag "RUSIA", calling btn_language_set
 * with index 3, and then writing Russian text into the Text components of each screen in turn:
 * home, options, cloud save, rebirth, weapons, blacksmith, auto mode, stats, armor, summons,
 * artifacts, shop, dungeons, achievements and the ending. Many labels are not typed again but
 * copied from a label set earlier in the same method, so moving or deleting a source line changes
 * or blanks every label that copies it. Two plain string fields, use_lv_no and king_sword_name,
 * are also set here; they change nothing on screen by themselves.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Purchasing;

using UnityEngine.Advertisements; // 광고 인플루언스 




using UnityEngine.SceneManagement;

using UnityEngine.Purchasing.Security;



using UnityEngine.Events;     
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;


// 참조폴더 : PlayGamesPlugin


using GooglePlayGames;



public partial class text_script : MonoBehaviour
{
  
		 /// <summary>
		 /// Runs from top to bottom with no branches or checks. If any referenced Text is
		 /// unassigned, its .text assignment throws and every later line is skipped, which leaves
		 /// the screens partly in Russian and partly in the previous language.
		 /// </summary>
		 public void text_rusia_set() {

		// This is set before anything else, so the tag already reads "RUSIA" even if a later
		// assignment throws.
		language_string = "RUSIA";

		// This is called with index 3 before any label changes, so if it throws, no text is
		// replaced at all.
		btn_language_set (3);


		//===============================================================
        //홈화면
		text_auto.text = "Автоматическая атака";
		text_battle_out.text = "Возвращение в деревню";
        text_state.text = "способность";
		text_sword.text = "оружие";
		// Each menu has a button label and a popup title holding the same word, for example
		// text_blacksmith and pop_blacksmith. Renaming a menu means editing both lines of the
		// pair.
		pop_sword.text = "Укрепление оружия";
		text_blacksmith.text = "кузнец";
		pop_blacksmith.text = "кузнец";
		text_cloth.text = "броня";
		pop_cloth.text = "броня";
		text_item.text = "артефакт";
		pop_item.text = "артефакт";
		text_revival.text = "возрождение";
		pop_revival.text = "возрождение";
		text_dungeon.text = "темница";
		pop_dungeon.text = "темница";
		text_shop.text = "магазин";
		pop_shop.text = "магазин";
		text_achieve.text = "достижения";
		pop_achieve.text = "достижения";
		text_option.text = "настройки";
		text_battle_start.text = "битвы!";

		// The \n splits the message onto two lines inside one Text.
		home_pop_wait_text.text = "Этап переключается.\nПодождите немного.";

		// This is one Text holding fifteen stat labels, one per line, split by \n. Adding or
		// removing a \n shifts every label below it by one row. HP, ATK, CRI and EXP stay in Latin
		// letters.
		state_text_1_Text.text = "HP\nATK\nCRI ATK\nВероятность CRI\nавтоматический\nУменьшенный урон\nВремя лихорадки\nЗолотой бонус\nЖелезный бонус\nБонус EXP\nУкрепление оружия\nСтоимость кузнеца\nИсцеляющая магия\nМагия атаки\nвозрождение";

		home_back_pop_text.text = "Вы хотели бы вернуться в город?";
		next_btn_text.text = "следующий";
		// Both next buttons get the same word, but each is typed separately, so they must be
		// edited together.
		next_btn_all_black_text.text = "следующий";
		btn_option_ok_text.text = "подтверждение";


		//===============================================================
		//옵션
		language_setting_text.text = "Настройка языка";

		option_text_music.text = "музыка";
		// On and Off stay in English here, and the same holds for the sound switch below.
		option_text_music_on.text = "On";
		option_text_music_off.text = "Off";
		option_text_sound.text = "звук";
		option_text_sound_on.text = "On";
		option_text_sound_off.text = "Off";
		// The service name Google Play is kept untranslated. Only the login and logout words
		// beneath it are Russian.
		option_text_google.text = "Google Play";
		option_text_google_on.text = "Войти";
		option_text_google_off.text = "Выйти";
		option_text_cloud.text = "Облачные данные";
		option_text_cloud_on.text = "Сохранить";
		// "загрузка" is typed again at the cloud load popup's yes button. Neither line copies the
		// other.
		option_text_cloud_off.text = "загрузка";
		option_text_ranking.text = "Рэнкинг";
		option_text_archive.text = "достижение";
		option_text_share.text = "совместно";

		cloud_save_text.text = "Сохранить данные в Google Cloud?";
		cloud_save_text_yes.text = "Сохранить";
		// The word "близко" serves as the close label on most popups in this method, but it is
		// typed at each place, apart from the later lines that copy a close label.
		cloud_save_text_no.text = "близко";

		cloud_load_text.text = "Вы хотите загружать данные из Google Cloud?";
		cloud_load_text_yes.text = "загрузка";
		cloud_load_text_no.text = "близко";
		cloud_pop_chk_text.text = "Проверьте состояние\nхранилища Google Cloud!";


		//===============================================================
		//레비젼
		revival_no_text_1.text = "Реинкарнация возможна\nпосле уровня 100.";
		revival_no_text_2.text = "Вы можете получить\nмного драгоценностей!";
		btn_revival_pop_close_text_1.text = "близко";

		// The \n breaks the reset warning into two lines in the popup.
		revival_yes_text_1.text = "Уровень игрока и все уровни\nоружия сбрасываются до 1!";
		revival_yes_text_2.text = "драгоценный камень";
		btn_revival_ok_text.text = "Чтобы перевоплотиться";
		btn_revival_pop_close_text_2.text = "близко";

		// The three reward labels each end in " :", a space followed by a colon.
		revival_reward_text_1.text = "Компенсация оружия :";
		revival_reward_text_2.text = "Компенсация уровня игрока :";
		revival_reward_text_3.text = "Компенсация этапа :";


		//===============================================================
		//무기강화
		sword_now_use.text = "оборудовать";
		// "усиливать" is typed here and again for the artifact upgrade buttons. This label is not
		// linked to those.
		sword_upgrade_btn_text.text = "усиливать";
		sword_upgrade_after.text = "ATK после усиления";
		sword_cost_no_text.text = "Недостаток денег!";
		sword_upgrade_pop_use.text = "оборудовать";
		sword_upgrade_pop_close.text = "близко";

  		sword_pop_close.text = "близко";


		//키우기 무기 해금 조건 레벨제한 표시
		use_lv_no = "Уровень игрока низкий! Уровень : ";
		collect_text_weapon.text = "коллекция";
		collect_text_armor.text = "коллекция";



		//===============================================================
		//대장간
		blacksmith_make_text.text = "Выберите оружие для производства";
		blacksmith_make_text_iron.text = "нормальный";
		// The gem and ad buttons both read "немедленный", typed twice.
		blacksmith_make_text_gem.text = "немедленный";
		blacksmith_time_text.text = "время";
		blacksmith_make_text_ad.text = "немедленный";	

		// 무기종류
		btn_now_use_text.text = "оборудовать";		//제작 무기 확인창 사용버튼
		// Labels the weapon list view. It is separate from the equip button just above it.
		view_sword_text.text = "Список оружия";


		//===============================================================
		//오토모드
		btn_auto_start_text.text = "начало";
		btn_auto_pop_close_text.text = "близко";
		// This warning has no \n, unlike most longer messages here.
		auto_no_pop_text.text = "Вы не можете использовать автоматические атаки в подземельях!";
		btn_auto_no_text.text = "подтверждение";	//보스를 클리어하지 못한 오토모드 경고창 확인버튼
		auto_play_text_1.text = "Автоматическая атака";
		// This long sentence also has no \n break.
		auto_play_text_2.text = "Если автоматическая атака не очищает босса, она больше не будет продвигаться на стадию босса.";
		auto_play_ing_text.text = "Автоматическая атака.";
		auto_play_ing_text_2.text = "Босс-монстр силен!";

		btn_homeback_text.text = "В город";
		btn_homeback_pop_close_text.text = "близко";
		end_pop_text.text = "Вы действительно хотите выйти из игры?";
		btn_game_end_text.text = "конец";
		btn_game_end_pop_close_text.text = "близко";

		//게임오버 이어하기
		continue_pop_text.text = "Вы хотите продолжить?";
		continue_text_text.text = "продолжать";
		continue_text_close_text.text = "В город";


		//===============================================================
		//스테이터스 포인트 찍기
		btn_state_pop_close_text.text = "подтверждение";
		total_point_text.text = "Точка способности";
		// Four stat names sit in one Text, split by \n. The same four words are typed again one
		// per Text in the info popup below, so a rename needs both places.
		state_point_text.text = "жизнь\nСила\nпроворство\nсчастье";
		state_pop_more.text = "Узнать больше";
		state_pop_back.text = "назад";

		//찍힌 포인트 정보창
		state_info_text_1.text = "жизнь";								//HP
		state_info_text_1_1.text = "Повышение жизненной силы";
		state_info_text_2.text = "Сила";								//ATK
		state_info_text_2_1.text = "Увеличенная мощность атаки";
		state_info_text_3.text = "проворство";						//ATK 스피드, 크리확률
		// The cap of 5 per second is literal text inside the string.
		state_info_text_3_1.text = "Критический урон, скорость автоматической\nатаки несколько увеличилась. (Макс: 5 ед / сек)";
		state_info_text_4.text = "счастье";								//드랍률
		// The \n sits mid-sentence, so the description shows on two lines.
		state_info_text_4_1.text = "Золотые, железные и золотые коробки имеют\nнемного повышенный шанс на приобретение.";
		btn_state_info_pop_close_text.text = "подтверждение";


		//===============================================================
		//아머	(5*4개) = 20
		armor_use_text_0.text = "оборудовать";
		// Copies from armor_use_text_0 instead of repeating the literal, so slots 1 to 19 follow
		// slot 0 and only slot 0's line needs editing; slot 0 must be assigned first.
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


		//===============================================================
		//서머 ( 3 x 5줄 = 15) pop 제목 텍스트
		collect_text_summon.text = collect_text_weapon.text;
		text_summon.text = "вызывать";
		// Copies text_summon from the line just above, so the popup title and the summon button
		// always match after this runs.
		summon_pop_text.text = text_summon.text;

		//서머 	(3*5개) = 15
		summon_use_text_0.text = "оборудовать";
		// Summon slots 1 to 14 copy slot 0's "оборудовать", giving fifteen slots. Only slot 0's
		// line carries the word.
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
		// This close label is reused by the artifact get and upgrade popups below, so it must be
		// assigned before them.
		btn_artifact_pop_close_text.text = "близко"; //보물상자 아이템 - 아머, 서머 사용

		treaser_state_btn_text.text = "Узнать больше";
		treaser_get_btn_text.text = "получить артефакт";
		treasure_box_btn_text_1.text = "усиливать";
		// The 24 artifact upgrade buttons copy button 1; changing button 1's word updates
		// them all.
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

		treaser_get_btn_ok_text.text = "подтверждение";
		// Depends on btn_artifact_pop_close_text set above, so that line must stay above this
		// one.
		treaser_get_btn_no_text.text = btn_artifact_pop_close_text.text;
		// Both of these buttons copy the confirm word set on the line above.
		treaser_get_btn_end_text.text = treaser_get_btn_ok_text.text;
		treaser_get_set_no_btn_text.text = treaser_get_btn_ok_text.text;
		treaser_upgrade_max_text.text = "Макс";
		treaser_upgrade_btn_no_text.text = btn_artifact_pop_close_text.text;
		// The upgrade confirm button types "усиливать" again instead of copying
		// treasure_box_btn_text_1.
		treaser_upgrade_btn_ok_text.text = "усиливать";

		// 소머보물상자 아이템 설명
		mammon_artifact_name.text = "Душа Маммона";
		// The Mammon description is one sentence split across two Text fields. This part ends
		// mid-phrase and continues in info_2, so edits must keep the two halves reading as one
		// sentence.
		mammon_artifact_info_1.text = "Поглотите небольшое количество";
		
		mammon_artifact_info_2.text = "жизненной силы противника";
		
		lilith_artifact_name.text = "Крылья Лилит";
		// The Lilith effect is split the same way, with the name of the effect first and its
		// amount, +1 hit, second.
		lilith_artifact_info_1.text = "Автоматическая атака";
		lilith_artifact_info_2.text = "+1 Хит";
		// This is a plain string field, not a Text, so it updates nothing on screen by itself. Any
		// code that reads it afterwards gets the Russian name.
		king_sword_name = "Меч Демона Кинга";		//무기코드 지정용 변수





        //===============================================================
        //상점
        shop_bullet_text_1.text = "расходные материалы";
		// The four shop tab labels are set in order 1 to 4.
		shop_bullet_text_2.text = "Рекламная награда";
		shop_bullet_text_3.text = "Покупка предмета";
		shop_bullet_text_4.text = "Скидка на товары";
		
		//배틀버튼 무료광고 - 전쟁의 북
		shop_ad_atk_text.text = "Барабан войны";
		// The doubling and the 10 minutes are literal text in the label. The \n puts the duration
		// on its own line.
		shop_ad_atk_info_text.text = "HP X 2, ATK X 2\nВ течение 10 минут";
		shop_ad_atk_btn_text.text = "начало";
		
		//소모재 - 골드광고, 골드박스
		shop_ad_gold_text.text = "Маленькая коробка";
		shop_ad_gold_info_text.text = "Свободное приобретение.\nЗолото / Железо / Жемчуг";
		shop_ad_gold_btn_text.text = "бесплатно";
		shop_ad_gold_text_2.text = "Большая коробка";
		// The big box uses the same description as the small box, typed a second time.
		shop_ad_gold_info_text_2.text = "Свободное приобретение.\nЗолото / Железо / Жемчуг";
		shop_ad_gold_btn_text_2.text = "бесплатно";

		//상점 아이템 - 설명텍스트
		shop_item_1_text.text = "Порядок воскрешения";
		// This line has no \n, unlike most of the item descriptions below.
		shop_item_1_info_text.text = "Воскрешен один раз в бою(снова активен на каждом этапе)";
		shop_item_2_text.text = "Сапоги ветра";
		shop_item_2_info_text.text = "Скорость автоматической\nатаки +2 HIT";
		shop_item_3_text.text = "Золотая наковальня";
		shop_item_3_info_text.text = "Удалить время производства кузнеца";
		shop_item_4_text.text = "Суть леса";
		shop_item_4_info_text.text = "Получение опыта X 2";
		shop_item_5_text.text = "Бесконечное ожерелье";
		// Percentages and caps such as 2% and 1000% are literal text only.
		shop_item_5_info_text.text = "Стадия X ATK 2% (максимум: 1000%)";
		shop_item_6_text.text = "Бесконечная флейта";
		shop_item_6_info_text.text = "Стадия X HP 2% (максимум: 1000%)";
		shop_item_7_text.text = "Лампа баланса";
		shop_item_7_info_text.text = "Уровень X ATK 1% (максимум: 2000%)";
		shop_item_8_text.text = "Доспехи баланса";
		// This cap is written "макс .:" while the matching ATK line writes "максимум:". The two
		// are typed separately.
		shop_item_8_info_text.text = "Уровень X HP 1% (макс .: 2000%)";

		shop_set_item_1_text.text = "Скидка 1";
		// Names the items in each set; they must match the shop item titles above if
		// those are renamed.
		shop_set_item_1_info_text.text = "Порядок воскрешения, Сапоги ветра, Золотая наковальня";
		shop_set_item_2_text.text = "Скидка 2";
		shop_set_item_2_info_text.text = "Бесконечное ожерелье, Бесконечная флейта";
		shop_set_item_3_text.text = "Скидка 3";
		shop_set_item_3_info_text.text = "Лампа баланса, Доспехи баланса";
		
		//상점 아이템 - 버튼 텍스트
		shop_item_1_get_text.text = "купить";
		// Buy buttons 2 to 8 copy button 1's "купить", so eight item buttons follow that one word.
		shop_item_2_get_text.text = shop_item_1_get_text.text;
		shop_item_3_get_text.text = shop_item_1_get_text.text;
		shop_item_4_get_text.text = shop_item_1_get_text.text;
		shop_item_5_get_text.text = shop_item_1_get_text.text;
		shop_item_6_get_text.text = shop_item_1_get_text.text;
		shop_item_7_get_text.text = shop_item_1_get_text.text;
		shop_item_8_get_text.text = shop_item_1_get_text.text;

		// All three set buttons read "Распродано", and sets 2 and 3 copy set 1. This method sets
		// the word without checking any purchase state.
		shop_set_item_1_get_text.text = "Распродано";
		shop_set_item_2_get_text.text = shop_set_item_1_get_text.text;
		shop_set_item_3_get_text.text = shop_set_item_1_get_text.text;
		
		//상점 확인창 버튼위 텍스트
		shop_buy_btn_ok_text.text = "купить";
		// The string ends with \n, so the label carries an empty second line.
		shop_buy_btn_no_text.text = "отменить.\n";
		shop_no_gem_btn_text.text = "подтверждение";
		// Shown on the popup whose confirm button is set on the line above.
		shop_no_gem_text.text = "Не хватает бриллиантов!";
		
		//상점 - 광고보기 보상
		bonus_pop_text.text = "Приобретение ресурсов!";
		bonus_pop_btn_text.text = "подтверждение";

		//상점 - 투자
		shop_btn_gold.text = "золото";
		shop_btn_iron.text = "железо";
		// These are the three currency labels for the shop's investment section.
		shop_btn_gem.text = "бриллиант";

		//상점 - 팝업창
		consumables_pop_gold_text.text = "Обменное железо для золота";
		consumables_pop_iron_text.text = "Обмен золота на железо";
		// This message belongs to the gem popup, which gets only a close button among the buttons
		// set below.
		consumables_pop_gem_text.text = "Только один раз за элемент!";
		btn_consumables_ok_1_text.text = "обмен";
		// The second exchange button copies the first, and close buttons 2 and 3 copy close button
		// 1.
		btn_consumables_ok_2_text.text = btn_consumables_ok_1_text.text;
		btn_consumables_close_1_text.text = "близко";
		btn_consumables_close_2_text.text = btn_consumables_close_1_text.text;
		btn_consumables_close_3_text.text = btn_consumables_close_1_text.text;
		buy_gem_1_text.text = "купить";
		// Gem buy buttons 2 and 3 copy button 1.
		buy_gem_2_text.text = buy_gem_1_text.text;
		buy_gem_3_text.text = buy_gem_1_text.text;


		//===============================================================
		//던전
		dungeon_text_1.text = "Подземелье Босса";
		dungeon_text_info_1.text = "Появляется мощный босс!";
		dungeon_text_2.text = "Бесконечная подземелье";
		dungeon_text_info_2.text = "Монстры появляются бесконечно!";
		dungeon_no_money_text_1.text = "Недостаточно ключа!";
		// Both dungeons show the same shortage message, typed twice.
		dungeon_no_money_text_2.text = "Недостаточно ключа!";
		dungeton_start_btn_text_1.text = "входить";
		// Both start buttons read "входить", each typed separately.
		dungeton_start_btn_text_2.text = "входить";
		// Four other popups copy this close label further down, so this line must stay above them.
		dungeon_close_btn_text.text = "близко";
		// This is a single-line footer with no \n.
		dungeon_bottom_info_text.text = "В подземелье Босса вы выигрываете золотой бокс!";


		//===============================================================
		//업적창
		archive_item_1_btn_text.text = "получить";		
		archive_1_text.text = "Достижение этапа";
		archive_2_text.text = "Достижение уровня";
		archive_3_text.text = "Достижение атаки";
		archive_4_text.text = "Удаление монстра.";
		archive_5_text.text = "Удалите босса.";
		archive_6_text.text = "оружие укрепляет";
		archive_7_text.text = "производство оружия";
		archive_8_text.text = "Достичь комбо";
		archive_9_text.text = "подземелье";
		archive_10_text.text = "Исцеляющая магия";
		archive_11_text.text = "Магия атаки";
		// Twelve achievement titles are set, numbered 1 to 12 like the twelve claim buttons.
		archive_12_text.text = "возрождение";

		//archive_item x11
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

		// 무기, 서머, 상점, 업적, 던전 공용 버튼 텍스트
		btn_weapon_pop_close_text.text = dungeon_close_btn_text.text;
		btn_summon_pop_close_text.text = dungeon_close_btn_text.text;
		btn_shop_pop_close_text.text = dungeon_close_btn_text.text;
		btn_archive_pop_close_text.text = dungeon_close_btn_text.text;


		//===============================================================
		//엔딩
		end_text_1.text = "Благодарю!";
        // This assignment is the method's final step. Because the method stops at the first
        // failing line, this label changes only if every line above it succeeded.
        end_text_2.text = "Вы закончили все истории!";


    }

}
