/*
 * Tests the language setting of the play scene's labels. labels collects every public Text field
 * of text_script but the stage label by reflection; the tests clear them, click a language setter
 * and count what was refilled. The saved LANGUAGE_STRING tag is read back when the scene starts,
 * and the language also reaches the state popup's names and the chest and summon texts.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class text_tests
{
	/// <summary>The labels the language setters fill: text_script's Text fields but the stage label.</summary>
	static Text[] labels(text_script text)
	{
		// Only public instance fields typed exactly as Text are taken, so adding such a field to
		// text_script changes the count the relabel test expects.
		return typeof(text_script).GetFields(BindingFlags.Instance | BindingFlags.Public)
			.Where(f => f.FieldType == typeof(Text) && f.Name != "stage_text")
			.Select(f => (Text)f.GetValue(text)).ToArray();
	}

	static host start_play_in(string language, System.Action more = null)
	{
		return helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetString("LANGUAGE_STRING", language);
			if (more != null) more();
		});
	}

	[Fact]
	public void a_language_button_relabels_every_label_and_the_save_keeps_it()
	{
		var game = helpers.start_play(helpers.saved_game);
		var text = scenes.find<text_script>();
		foreach (var (setter, tag, button) in new[] { ("text_japan_set", "JAPAN", 9), ("text_rusia_set", "RUSIA", 3),
			("text_china_set", "CHINA", 7), ("text_italy_set", "ITALY", 6) })
		{
			// Every label is set to "-" first, so the count below includes only labels this setter
			// filled with a non-empty text.
			foreach (var label in labels(text)) label.text = "-";
			game.command("click text_script." + setter);
			Assert.Equal(tag, text_script.language_string);
			// Each language has its own index into the button's sprite list: 9, 3, 7 and 6 here.
			Assert.Same(text.btn_language_sprite_script.sprite_img[button], text.btn_language_Image.sprite);
			Assert.Equal(290, labels(text).Count(l => l.text != "-" && l.text != ""));
		}
		// show lists the labels as "name: text" lines, hence the newline at the end of the
		// expected string.
		Assert.Contains("text_auto: Attacco automatico\n", game.command("show"));
		game.command("quit");
		Assert.Equal("ITALY", PlayerPrefs.GetString("LANGUAGE_STRING"));
	}

	[Fact]
	public void the_saved_language_comes_back_when_the_play_scene_starts()
	{
		var game = start_play_in("RUSIA");
		var text = scenes.find<text_script>();
		Assert.Equal("RUSIA", text_script.language_string);
		Assert.Contains("text_auto: Автоматическая атака\n", game.command("show"));
		Assert.Same(text.btn_language_sprite_script.sprite_img[3], text.btn_language_Image.sprite);
	}

	[Fact]
	public void an_unknown_saved_tag_leaves_the_labels_as_the_scene_holds_them()
	{
		start_play_in("GERMANY");
		var text = scenes.find<text_script>();
		// The tag is still the language: the story lines have their own German branch.
		Assert.Equal("GERMANY", text_script.language_string);
		// With no matching tag no setter fills the labels, so they keep their empty text and the
		// button gets no sprite.
		Assert.All(labels(text), label => Assert.Equal("", label.text));
		Assert.Null(text.btn_language_Image.sprite);
	}

	[Fact]
	public void the_state_popup_names_the_party_in_the_language_chosen()
	{
		var game = start_play_in("CHINA", () =>
		{
			PlayerPrefs.SetInt("FRIEND_1_GET_BOOL", 1);
			PlayerPrefs.SetInt("PET_1_LEVEL", 1);
			PlayerPrefs.SetInt("PET_2_LEVEL", 1);
		});
		var home = scenes.find<home_ui_script>();
		// Each tuple is a setter and the names expected for Pudy and Nero after it.
		foreach (var (setter, pudy, nero) in new[] { ("text_china_set", "Pudy", "Nero"),
			("text_japan_set", "プーディ", "ネロ"), ("text_rusia_set", "Pudy", "Нерон"), ("text_italy_set", "Pudy", "Nero") })
		{
			game.command("click text_script." + setter);
			// The popup is closed before each opening, as the scene holds it.
			home.state_pop_obj.SetActive(false);
			game.command("click home_ui_script.state_pop_click");
			Assert.Equal(pudy, home.state_text_name_pudy_text.text);
			Assert.Equal(nero, home.state_text_name_nero_text.text);
			// No file spells Robin but in Latin letters.
			Assert.Equal("Robin", home.state_text_name_left_text.text);
		}
	}

	[Fact]
	public void the_stage_label_follows_the_stage_into_battle_and_on()
	{
		var game = helpers.start_play(() =>
		{
			helpers.saved_game();
			PlayerPrefs.SetInt("STAGE_NUM", 12);
			PlayerPrefs.SetInt("STAGE_SUB_NUM", 3);
		});
		var text = scenes.find<text_script>();
		Assert.Contains("stage_text: 12-3\n", game.command("show"));

		// Hidden, as the scene may hold it until the party walks in.
		text.stage_text.gameObject.SetActive(false);
		game.command("click player_act.battle_start");
		Assert.True(text.stage_text.gameObject.activeSelf);
		Assert.Equal("12-3", text.stage_text.text);

		game.command("click player_act.next_stage_corou_start");
		// The next stage raises the stage by one and starts the sub-stage at 1 again.
		Assert.Equal("13-1", text.stage_text.text);
	}

	[Fact]
	public void chests_and_summons_name_what_they_give()
	{
		var game = start_play_in("JAPAN", () => PlayerPrefs.SetInt("STAGE_NUM", 400));
		var gold_get = scenes.find<gold_get_script>();

		// Stage 400's gold chest gives armour 7; the scripts hold no armour names.
		game.command("click gold_get_script.treasure_chest_gold_show");
		game.command("3");
		Assert.Equal("鎧 7", gold_get.armor_box_fly_Text.text);

		game.command("click gold_get_script.treasure_chest_show");
		game.command("3");
		Assert.Equal("武器 1", gold_get.weapon_box_fly_Text.text);

		// Each summon get replaces the name text, so only the latest click's name is read.
		game.command("click gold_get_script.summon_ent_first_get");
		Assert.Equal("召喚獣 Ent", gold_get.summon_name_text.text);
		game.command("click gold_get_script.summon_ares_get");
		Assert.Equal("召喚獣 アレス", gold_get.summon_name_text.text);
	}
}
