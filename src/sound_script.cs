/*
 * Each play method calls Play on its own scene-assigned AudioSource, so calling it again while
 * that effect still sounds restarts it rather than layering a second copy. Different effects never
 * share a source, so they can overlap one another. Callers must wait until Awake has set
 * sound_singleton.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects. Each effect has its own AudioSource in the scene; the other scripts
/// reach the scene's one instance through sound_singleton.
/// </summary>
public class sound_script : MonoBehaviour
{
	/// <summary>
	/// Holds the last sound_script to run Awake, and stays null until then; a caller's own Awake
	/// may run before this one, so calls belong in Start or later.
	/// </summary>
	public static sound_script sound_singleton;

	/// <summary>
	/// Each source must be assigned in the scene before its play method is called.
	/// </summary>
	public AudioSource score_up_AudioSource;
	public AudioSource pop_open_AudioSource;
	public AudioSource player_hit_AudioSource;
	public AudioSource item_get_AudioSource;
	public AudioSource talk_1_AudioSource;
	public AudioSource talk_2_AudioSource;
	public AudioSource talk_3_AudioSource;
	public AudioSource gem_drop_AudioSource;
	public AudioSource level_up_AudioSource;
	public AudioSource get_achive_AudioSource;
	public AudioSource kill_AudioSource;
	public AudioSource kill_2_AudioSource;
	public AudioSource coin_drop_AudioSource;
	public AudioSource iron_drop_AudioSource;
	public AudioSource fever_start_AudioSource;
	public AudioSource boss_kill_AudioSource;
	public AudioSource blacksmith_AudioSource;
	public AudioSource equip_1_AudioSource;
	public AudioSource sword_AudioSource;
	public AudioSource kill_play_boss_many_AudioSource;
	public AudioSource thunder_AudioSource;
	public AudioSource heal_AudioSource;

	/// <summary>
	/// Set in Awake rather than Start so the reference exists before any Start of the scene's other
	/// scripts, such as shop_script or summon_script, plays a sound.
	/// </summary>
	void Awake()
	{
		sound_singleton = this;
	}

	public void score_up_play()
	{
		score_up_AudioSource.Play();
	}

	public void pop_open_play()
	{
		pop_open_AudioSource.Play();
	}

	public void player_hit_play()
	{
		player_hit_AudioSource.Play();
	}

	public void item_get_play()
	{
		item_get_AudioSource.Play();
	}

	public void talk_1_play()
	{
		talk_1_AudioSource.Play();
	}

	public void talk_2_play()
	{
		talk_2_AudioSource.Play();
	}

	public void talk_3_play()
	{
		talk_3_AudioSource.Play();
	}

	public void gem_drop_play()
	{
		gem_drop_AudioSource.Play();
	}

	public void level_up_play()
	{
		level_up_AudioSource.Play();
	}

	public void get_achive_play()
	{
		get_achive_AudioSource.Play();
	}

	public void kill_play()
	{
		kill_AudioSource.Play();
	}

	public void kill_play_2()
	{
		kill_2_AudioSource.Play();
	}

	public void coin_drop_play()
	{
		coin_drop_AudioSource.Play();
	}

	public void iron_drop_play()
	{
		iron_drop_AudioSource.Play();
	}

	public void fever_start_play()
	{
		fever_start_AudioSource.Play();
	}

	public void boss_kill_play()
	{
		boss_kill_AudioSource.Play();
	}

	public void blacksmith_play()
	{
		blacksmith_AudioSource.Play();
	}

	public void equip_1_play()
	{
		equip_1_AudioSource.Play();
	}

	public void sword_play()
	{
		sword_AudioSource.Play();
	}

	public void kill_play_boss_many_play()
	{
		kill_play_boss_many_AudioSource.Play();
	}

	public void thunder_play()
	{
		thunder_AudioSource.Play();
	}

	public void heal_play()
	{
		heal_AudioSource.Play();
	}
}
