/*
 * Tests the title scene: its loading text follows the system language until a language is saved,
 * and it fades its background, asks LocalUser to sign in and then loads the play scene, whose
 * behaviours have run Start.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class title_tests
{
	[Fact]
	public void title_follows_the_system_language_then_the_saved_one()
	{
		helpers.start();
		Application.systemLanguage = SystemLanguage.Korean;
		Engine.frame();
		Assert.Equal("로딩 중입니다. 잠시만 기다려주세요! ", scenes.find<title_script>().trans_text.text);

		// A saved ITALY tag wins over the Korean system language.
		helpers.start(() => PlayerPrefs.SetString("LANGUAGE_STRING", "ITALY"));
		Application.systemLanguage = SystemLanguage.Korean;
		Engine.frame();
		Assert.Equal("Mi dispiace! La traduzione non è perfetta\nCercherò di fare una buona traduzione.", scenes.find<title_script>().trans_text.text);
	}

	[Fact]
	public void title_fades_signs_in_when_asked_and_loads_the_play_scene()
	{
		int asked = LocalUser.authenticate_count;
		var game = helpers.start();
		game.command("0.1");
		var background = scenes.find<title_script>().bg_all_Image;
		Assert.InRange(background.color.a, 0.05f, 0.95f);
		game.command("0.3");
		Assert.Equal(0f, background.color.a);
		Assert.Equal(asked + 1, LocalUser.authenticate_count);
		game.command("0.1");
		Assert.Equal(scenes.play, Engine.scene_name);
		// The play scene's behaviours got Start: game_manager read the save and set the first stage.
		Assert.Equal(1, game_manager.stage_num);

		// With GOOGLE_LOGIN_CHK saved as 1, the title runs through without another sign-in
		// request.
		helpers.start(() => PlayerPrefs.SetInt("GOOGLE_LOGIN_CHK", 1)).command("0.5");
		Assert.Equal(asked + 1, LocalUser.authenticate_count);
	}
}
