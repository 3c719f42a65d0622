/*
 * Switches the game's on-screen wording to Italian by writing fixed strings into the Text
 * components and a few plain string fields held by text_script. A single public method does the
 * whole switch in one pass. It records the language name, calls btn_language_set with 6, then
 * assigns each label in turn. Many labels get no literal of their own but copy the text of a label
 * set earlier in the same method, so the order of the assignments matters. Nothing is returned,
 * and the only values read back are those earlier labels.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class text_script : MonoBehaviour {
	/// <summary>
	/// Every value written here is either a literal or a copy of a label already set above, so
	/// calling the method again gives the same result. Each Text field must be assigned before this
	/// runs. An unassigned one throws a NullReferenceException at its line, which stops the method
	/// and leaves every later label in whatever language it showed before.
	/// </summary>
	public void text_italy_set(){
		// language_string is a plain string rather than a Text, so it holds the chosen language as
		// data instead of displaying it. It is set before btn_language_set runs.
		language_string = "ITALY";
		// This runs before any label is changed, with the fixed argument 6. What that argument
		// selects is decided inside btn_language_set.
		btn_language_set (6);
		text_auto.text = "Attacco automatico";
		text_battle_out.text = "Ritorna al villaggio";
		text_state.text = "stato";
		text_sword.text = "arma";

		// Most section names are written twice, once to the text_ label and once to its pop_ twin.
		// pop_sword is the exception: it gets a longer phrase than text_sword's one word.
		pop_sword.text="aggiornamento dell'arma";
		text_blacksmith.text = "maniscalco";

		pop_blacksmith.text = "maniscalco";
		text_cloth.text = "armatura";

		pop_cloth.text = "armatura";
		text_item.text = "artefatto";

		pop_item.text = "artefatto";
		text_revival.text = "rinascita";

		pop_revival.text = "rinascita";
		text_dungeon.text = "prigione";

		pop_dungeon.text = "prigione";
		text_shop.text ="negozio";

		pop_shop.text ="negozio";
		text_achieve.text = "realizzazioni";

		pop_achieve.text = "realizzazioni";
		// text_option has no pop_ twin set here, unlike the section labels above it.
		text_option.text = "opzioni";

		text_battle_start.text = "Battaglia!!";
		// The \n in this string splits the message into two lines inside the one Text component.
		// The same technique is used in several messages below.
		home_pop_wait_text.text = "Il palco sta cambiando.\nPer favore aspetta un attimo";

		// One Text holds all fifteen stat names, one per line and separated by \n. Adding,
		// removing or reordering a line changes which row each name occupies.
		state_text_1_Text.text = "HP\nATK\nCRI ATK\nProbabilità CRI\nAttacco automatico\ndifesa\nfebbre tempo\nBonus d'oro\nBonus di ferro\nBonus EXP\nArma rinforza-oro\nCosto del fabbro\nMagia curativa\nIncantesimo lampo\nrinascita";
		home_back_pop_text.text = "Ti piacerebbe tornare\nin città?";
		next_btn_text.text = "prossimo";
		next_btn_all_black_text.text = "prossimo";
		btn_option_ok_text.text = "conferma";
		language_setting_text.text= "Impostazione della lingua";
		// Each option row has a title plus _on and _off labels for its two choices. Music and
		// sound both use On/Off, while the Google and cloud rows use action words instead.
		option_text_music.text = "Musica";
		option_text_music_on.text = "On";
		option_text_music_off.text = "Off";
		option_text_sound.text = "Effetto";
		option_text_sound_on.text = "On";
		option_text_sound_off.text = "Off";
		option_text_google.text = "Google Play";
		option_text_google_on.text = "accesso";
		option_text_google_off.text = "Esci";
		option_text_cloud.text = "Dati cloud";
		option_text_cloud_on.text = "Salva";
		option_text_cloud_off.text = "Leggi i dati";
		option_text_ranking.text = "posto";
		option_text_archive.text = "risultato";
		option_text_share.text = "sociale";
		// The save and load prompts each pair a question with yes and no button labels. The no
		// button reads "Chiudi" in both.
		cloud_save_text.text = "Salva i dati su\nGoogle Cloud?";
		cloud_save_text_yes.text = "Salva";
		cloud_save_text_no.text = "Chiudi";
		cloud_load_text.text = "Vuoi caricare i dati da\nGoogle Cloud?";
		cloud_load_text_yes.text = "Leggi i dati";
		cloud_load_text_no.text = "Chiudi";
		cloud_pop_chk_text.text = "Controlla lo stato di\narchiviazione di\nGoogle Cloud!";
		revival_no_text_1.text = "La reincarnazione è possibile\ndopo il livello 100.";
		revival_no_text_2.text = "Puoi avere un sacco di gioielli!";
		btn_revival_pop_close_text_1.text= "Chiudi";
		// The revival popups reuse the word set on text_revival for btn_revival_ok_text, but they
		// write it as a new literal rather than copying that label.
		revival_yes_text_1.text = "Il livello del giocatore e tutti ilivelli delle armi vengono resettati!";
		revival_yes_text_2.text = "pietra preziosa";
		btn_revival_ok_text.text = "rinascita";
		btn_revival_pop_close_text_2.text = "Chiudi";
		// These three reward labels end with a colon, and the value shown after them comes from
		// outside this method.
		revival_reward_text_1.text = "Armi raccolte :";
		revival_reward_text_2.text = "Livello del giocatore: :";
		revival_reward_text_3.text = "Fase :";
		sword_now_use .text= "equipaggiare";
		sword_upgrade_btn_text .text= "rafforzare";
		sword_upgrade_after .text= "ATK dopo rinforzo";
		sword_cost_no_text .text= "Non ci sono abbastanza soldi!";
		sword_upgrade_pop_use .text= "equipaggiare";
		sword_upgrade_pop_close .text= "Chiudi";
		sword_pop_close .text= "Chiudi";
		// use_lv_no is a plain string, not a Text, so assigning it changes nothing on screen by
		// itself. It ends with "livello : ", so any text appended to it follows the colon and
		// space.
		use_lv_no = "Il livello del giocatore è basso! livello : ";	
		collect_text_weapon .text= "collezione";
		collect_text_armor .text= "collezione";
		blacksmith_make_text .text= "Si prega di selezionare un'arma da produrre";
		blacksmith_make_text_iron .text= "normale";
		blacksmith_make_text_gem .text= "immediato";
		blacksmith_time_text .text= "tempo";
		blacksmith_make_text_ad .text= "immediato";
		btn_now_use_text .text= "equipaggiare";
		view_sword_text .text= "Lista armi";
		btn_auto_start_text .text= "iniziato";
		btn_auto_pop_close_text .text= "Chiudi";
		auto_no_pop_text .text= "Non puoi usare attacchi automatici nei dungeon!";
		btn_auto_no_text .text= "conferma";
		auto_play_text_1 .text= "Attacco automatico";
		auto_play_text_2 .text= "Se sei sconfitto da mostri boss con attacchi automatici, non andrai più al livello boss.";
		auto_play_ing_text .text= "Attacco automatico";
		auto_play_ing_text_2 .text= "boss mostro è forte!";
		btn_homeback_text .text= "Vai in città";
		btn_homeback_pop_close_text .text= "Chiudi";
		end_pop_text .text= "Sei sicuro di voler lasciare il gioco?";
		btn_game_end_text .text= "fine";
		btn_game_end_pop_close_text .text= "Chiudi";
		continue_pop_text .text= "Vuoi continuare?";
		continue_text_text .text= "continuare";
		continue_text_close_text .text= "Vai in città";
		btn_state_pop_close_text.text = "conferma";
		total_point_text.text = "Punti disponibili";
		// This is four stat names on four lines in one Text. The per-stat popups below repeat the
		// same names, each paired with a one-line description in its _1 label.
		state_point_text.text = "vitalità\nforza\nagilità\nfortuna";
		state_pop_more.text = "dettaglio";
		state_pop_back.text = "indietro";
		state_info_text_1.text = "vitalità";
		state_info_text_1_1.text = "Aumentare la vitalità";
		state_info_text_2.text = "forza";
		state_info_text_2_1.text = "Maggiore potenza d'attacco";
		// This value keeps a trailing \n, unlike the other three stat titles, so it renders with
		// an empty second line.
		state_info_text_3.text = "agilità\n";
		state_info_text_3_1.text = "Il danno critico e la velocità di attacco automatico saranno leggermente aumentati. (Max: 5 / sec)";
		state_info_text_4.text = "fortuna";
		state_info_text_4_1.text = "oro, ferro, opportunità di acquisizione scatola d'oro sarà leggermente aumentato.";
		btn_state_info_pop_close_text.text = "conferma";
		// armor_use_text_0 is set first, and labels 1 through 19 copy its text. Moving any copy
		// above this line would give that label the previous language's word.
		armor_use_text_0.text = "equipaggiare";
		armor_use_text_1 .text = armor_use_text_0 .text;
		armor_use_text_2 .text = armor_use_text_0 .text;
		armor_use_text_3 .text = armor_use_text_0 .text;
		armor_use_text_4 .text = armor_use_text_0 .text;
		armor_use_text_5 .text = armor_use_text_0 .text;
		armor_use_text_6 .text = armor_use_text_0 .text;
		armor_use_text_7 .text = armor_use_text_0 .text;
		armor_use_text_8 .text = armor_use_text_0 .text;
		armor_use_text_9 .text = armor_use_text_0 .text;
		armor_use_text_10 .text = armor_use_text_0 .text;
		armor_use_text_11 .text = armor_use_text_0 .text;
		armor_use_text_12 .text = armor_use_text_0 .text;
		armor_use_text_13 .text = armor_use_text_0 .text;
		armor_use_text_14 .text = armor_use_text_0 .text;
		armor_use_text_15 .text = armor_use_text_0 .text;
		armor_use_text_16 .text = armor_use_text_0 .text;
		armor_use_text_17 .text = armor_use_text_0 .text;
		armor_use_text_18 .text = armor_use_text_0 .text;
		armor_use_text_19 .text = armor_use_text_0 .text;

		// This copies collect_text_weapon, which was set earlier, so the summon collection label
		// matches the weapon one. That earlier assignment has to stay above this line.
		collect_text_summon .text = collect_text_weapon .text;
		// text_summon is set before summon_pop_text copies it, which makes the summon tab and
		// popup titles match.
		text_summon .text =  "convocare";
		summon_pop_text .text = text_summon .text;
		// summon_use_text_0 is the source for labels 1 through 14 below, following the same
		// copy-after-set order as the armor labels.
		summon_use_text_0 .text = "equipaggiare";
		summon_use_text_1 .text = summon_use_text_0 .text;
		summon_use_text_2 .text = summon_use_text_0 .text;
		summon_use_text_3 .text = summon_use_text_0 .text;
		summon_use_text_4 .text = summon_use_text_0 .text;
		summon_use_text_5 .text = summon_use_text_0 .text;
		summon_use_text_6 .text = summon_use_text_0 .text;
		summon_use_text_7 .text = summon_use_text_0 .text;
		summon_use_text_8 .text = summon_use_text_0 .text;
		summon_use_text_9 .text = summon_use_text_0 .text;
		summon_use_text_10 .text = summon_use_text_0 .text;
		summon_use_text_11 .text = summon_use_text_0 .text;
		summon_use_text_12 .text = summon_use_text_0 .text;
		summon_use_text_13 .text = summon_use_text_0 .text;
		summon_use_text_14 .text = summon_use_text_0 .text;

		// btn_artifact_pop_close_text is read again further down by treaser_get_btn_no_text and
		// treaser_upgrade_btn_no_text. It must therefore stay above both of them.
		btn_artifact_pop_close_text .text= "Chiudi";
		treaser_state_btn_text .text= "dettaglio";
		treaser_get_btn_text .text= "ottieni artefatto";
		// treasure_box_btn_text_1 is the source and labels 2 through 24 copy it, which is
		// twenty-three copies.
		treasure_box_btn_text_1 .text= "rafforzare";
		treasure_box_btn_text_2 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_3 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_4 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_5 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_6 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_7 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_8 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_9 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_10 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_11 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_12 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_13 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_14 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_15 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_16 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_17 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_18 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_19 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_20 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_21 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_22 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_23 .text= treasure_box_btn_text_1 .text;
		treasure_box_btn_text_24 .text= treasure_box_btn_text_1 .text;
		// treaser_get_btn_ok_text feeds the two labels after the next line.
		// treaser_get_btn_no_text instead copies the close label from the top of this block.
		treaser_get_btn_ok_text .text= "conferma";
		treaser_get_btn_no_text .text= btn_artifact_pop_close_text .text;
		treaser_get_btn_end_text .text= treaser_get_btn_ok_text .text;
		treaser_get_set_no_btn_text .text= treaser_get_btn_ok_text .text;
		treaser_upgrade_max_text .text= "Max";
		treaser_upgrade_btn_no_text .text= btn_artifact_pop_close_text .text;
		treaser_upgrade_btn_ok_text .text= "rafforzare";
		// Each artifact has a name plus two info labels. For Lilith, one phrase is split across
		// the two labels, so they read as a single sentence only when shown together.
		mammon_artifact_name .text= "L'anima di Mammona";
		mammon_artifact_info_1 .text= "Probabilità casuale";
		mammon_artifact_info_2 .text= "Può assorbire la vitalità.";
		lilith_artifact_name .text= "Ali di Lilith";
		lilith_artifact_info_1 .text= "Velocità di attacco";
		lilith_artifact_info_2 .text= "automatica +1 Hit";
		// king_sword_name is a plain string like use_lv_no, so it is stored for use elsewhere
		// rather than shown directly by this assignment.
		king_sword_name = "Spada del re demoni";

		// The four shop_bullet labels are the shop's tab names, one literal each.
		shop_bullet_text_1.text = "Expendables";
		shop_bullet_text_2.text = "Ricompensa pubblicitaria";
		shop_bullet_text_3.text = "Acquisto dell'articolo";
		shop_bullet_text_4.text = "Sconto articolo";
		shop_ad_atk_text.text = "Tamburo di guerra";
		// The \n puts the duration on a second line below the effect text.
		shop_ad_atk_info_text.text = "HP X2, ATK X2\nPer 10 minuti";
		shop_ad_atk_btn_text.text = "attivare";

		// The two ad boxes share the same info text and button word, but each is written as its
		// own literal rather than copied.
		shop_ad_gold_text.text = "Piccola scatola";
		shop_ad_gold_info_text.text = "Ottieni supporto.\nOro / ferro / gemma";
		shop_ad_gold_btn_text.text = "gratis";

		shop_ad_gold_text_2.text = "Scatola grande";
		shop_ad_gold_info_text_2.text = "Ottieni supporto.\nOro / ferro / gemma";
		shop_ad_gold_btn_text_2.text = "gratis";

		shop_item_1_text.text = "risurrezione";
		shop_item_1_info_text.text = "Resuscitato una volta in battaglia (di nuovo attivo per tappa)";

		shop_item_2_text.text = "Stivali del vento";
		shop_item_2_info_text.text = "Velocità di attacco automatica +2 Hit";

		shop_item_3_text.text = "Incudine d'oro";
		shop_item_3_info_text.text = "Rimuovi il tempo di produzione del fabbro";

		shop_item_4_text.text = "L'essenza foresta";
		shop_item_4_info_text.text = "Guadagna esperienza X 2";

		shop_item_5_text.text = "Collana infinita";
		// The four shop_item_5 to 8 info texts keep the same layout: an effect line, then a cap in
		// parentheses on the next line.
		shop_item_5_info_text.text = "Stage X ATK 2%\n(Max : 1000%)";

		shop_item_6_text.text = "Flauto infinito";
		shop_item_6_info_text.text = "Stage X HP 2%\n(Max : 1000%)";

		shop_item_7_text.text = "Lampada equilibrio";
		shop_item_7_info_text.text = "Livello X ATK 1%\n(Max : 2000%)";

		shop_item_8_text.text = "Armatura di equilibrio";
		shop_item_8_info_text.text = "Livello X HP 1%\n(Max : 2000%)";

		shop_set_item_1_text.text = "Sconto 1";
		// Each bundle's info text lists the Italian names already written to the matching
		// shop_item labels above, typed out again as literals.
		shop_set_item_1_info_text.text = "risurrezione, Stivali del vento, Incudine d'oro";

		shop_set_item_2_text.text = "Sconto 2";
		shop_set_item_2_info_text.text = "Collana infinita, Flauto infinito";

		shop_set_item_3_text.text = "Sconto 3";
		shop_set_item_3_info_text.text = "Lampada equilibrio, Armatura di equilibrio";

		// shop_item_1_get_text is the source for the seven buy labels 2 through 8.
		shop_item_1_get_text.text = "comprare";
		shop_item_2_get_text.text = shop_item_1_get_text.text;
		shop_item_3_get_text.text = shop_item_1_get_text.text;
		shop_item_4_get_text.text = shop_item_1_get_text.text;
		shop_item_5_get_text.text = shop_item_1_get_text.text;
		shop_item_6_get_text.text = shop_item_1_get_text.text;
		shop_item_7_get_text.text = shop_item_1_get_text.text;
		shop_item_8_get_text.text = shop_item_1_get_text.text;

		// The three set-item buttons share one word, which is set on the first and copied to the
		// other two.
		shop_set_item_1_get_text.text = "Esaurito";
		shop_set_item_2_get_text.text = shop_set_item_1_get_text.text;
		shop_set_item_3_get_text.text = shop_set_item_1_get_text.text;

		shop_buy_btn_ok_text.text = "comprare";
		shop_buy_btn_no_text.text = "annullare";
		shop_no_gem_btn_text.text = "conferma";
		shop_no_gem_text.text ="Non ci sono abbastanza diamanti!";
		bonus_pop_text.text = "Completamento della fornitura!";
		bonus_pop_btn_text.text = "conferma";
		shop_btn_gold.text = "oro";
		shop_btn_iron.text = "ferro";
		shop_btn_gem.text = "diamante";

		consumables_pop_gold_text.text = "Scambia il ferro per l'oro";
		consumables_pop_iron_text.text = "Scambia oro per ferro";
		consumables_pop_gem_text.text = "Solo una volta per lista!";
		// The exchange and close buttons each follow the source-then-copy pattern: one ok source
		// with one copy, and one close source with two copies.
		btn_consumables_ok_1_text.text = "scambio";
		btn_consumables_ok_2_text.text = btn_consumables_ok_1_text.text;
		btn_consumables_close_1_text.text = "Chiudi";
		btn_consumables_close_2_text.text = btn_consumables_close_1_text.text;
		btn_consumables_close_3_text.text = btn_consumables_close_1_text.text;
		// buy_gem_1_text is the source for the other two gem buy buttons.
		buy_gem_1_text.text = "comprare";
		buy_gem_2_text.text = buy_gem_1_text.text;
		buy_gem_3_text.text = buy_gem_1_text.text;
		dungeon_text_1.text = "capo prigione";
		dungeon_text_info_1.text = "Emerge un boss potente!";
		dungeon_text_2.text = "infinito prigione";
		dungeon_text_info_2.text = "I mostri appaiono all'infinito!";
		// These two "not enough key" messages differ only by the trailing "!" on the second.
		dungeon_no_money_text_1.text = "Non c'è abbastanza chiave";
		dungeon_no_money_text_2.text = "Non c'è abbastanza chiave!";
		// Both dungeon entry buttons get the same literal, written twice rather than copied.
		dungeton_start_btn_text_1.text = "entrare";
		dungeton_start_btn_text_2.text = "entrare";
		// dungeon_close_btn_text becomes the source for four close buttons near the end of this
		// method. It is the only label outside the dungeon block that they depend on.
		dungeon_close_btn_text.text = "Chiudi";
		dungeon_bottom_info_text.text = "Nel dungeon del boss otterrai una scatola d'oro!";
		// archive_item_1_btn_text is set here but copied only after the twelve achievement titles.
		// Its copies to labels 2 through 12 must stay below this line.
		archive_item_1_btn_text.text = "ricevere";
		archive_1_text.text = "palcoscenico";
		archive_2_text.text = "Livello del giocatore";
		archive_3_text.text = "Potenza d'attacco";
		archive_4_text.text = "Rimozione di mostri";
		archive_5_text.text = "Rimuovi il boss.";
		archive_6_text.text = "l'arma rinforza";
		archive_7_text.text = "produzione di armi";
		archive_8_text.text = "Attacco continuo";
		archive_9_text.text = "entrare nel sotterraneo";
		archive_10_text.text = "Magia curativa";
		archive_11_text.text = "Attacca la magia";
		archive_12_text.text = "rinascita";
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
		// These four popup close buttons copy dungeon_close_btn_text instead of repeating
		// "Chiudi", so they all follow that one label.
		btn_weapon_pop_close_text.text =dungeon_close_btn_text.text;
		btn_summon_pop_close_text.text = dungeon_close_btn_text.text;
		btn_shop_pop_close_text.text = dungeon_close_btn_text.text;
		btn_archive_pop_close_text.text = dungeon_close_btn_text.text;
		// The ending texts are the last labels written. If an earlier field were missing, these
		// would be the first to stay unchanged.
		end_text_1.text = "Grazie!";
		end_text_2.text = "Hai completato tutte le storie!";
	}

}
