using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video ad. The caller sets ad_name first; the reward it names is granted
/// only when the ad was watched to the end.
/// </summary>
public class unityads : MonoBehaviour
{
	public static string ad_name;

	public game_manager game_manager_game_manager;
	public player_act player_spine_player_act;
	public blacksmith_script blacksmith_pop_blacksmith_script;

	public void ShowRewardedVideo()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;

		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			if (ad_name == "x2")
			{
				game_manager_game_manager.x2_time_go_start();
			}
			else if (ad_name == "bonus")
			{
				game_manager_game_manager.bonus_time_go_2_start();
			}
			else if (ad_name == "revival")
			{
				// With the ad icon gone, game_continue revives the hero at once.
				player_spine_player_act.continue_ad_icon_obj.SetActive(false);
				player_spine_player_act.game_continue();
			}
			else if (ad_name == "blacksmith")
			{
				blacksmith_pop_blacksmith_script.blacksmith_make_end();
			}
		}

		// The ad is over whatever its result, so leaving the battle is allowed again.
		player_act.unityad_wait = false;
	}
}
