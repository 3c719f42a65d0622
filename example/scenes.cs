// The host's part of Unity's scene files: lays out the title scene and the play scene and fills
// every public field of their behaviours, as the scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class scenes
{
	public const string title = "title";
	/// <summary>The play scene, by the name title_script and game_manager load it.</summary>
	public const string play = "corin_play";
	/// <summary>Blank sprites a picture set holds: one more than the highest index the scripts use.</summary>
	public const int sprite_count = 63;

	/// <summary>
	/// Objects the play scene keeps switched off until the game shows them: the battle's popups, the
	/// parked home request, the gems the loot pool leaves to the scene, and the townsfolk (npc_script
	/// shows them above level 1).
	/// </summary>
	static readonly HashSet<string> hidden_at_load = new HashSet<string> { "home_pop_wait_obj", "event_pop_obj",
		"home_back_pop_obj", "continue_pop_obj", "auto_play_pop", "auto_play_no_pop", "auto_play_bottom_obj", "dungeon_pop_obj",
		"gem_11_obj", "gem_12_obj", "gem_13_obj", "gem_14_obj", "gem_15_obj", "npc_people_1_obj", "npc_people_2_obj",
		"npc_people_3_obj" };

	static readonly Dictionary<Type, MonoBehaviour> instances = new Dictionary<Type, MonoBehaviour>();
	/// <summary>The scene's objects by name: fields of the same name are one object of the scene.</summary>
	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	/// <summary>Fields that the scripts name differently but that hold one object of the scene.</summary>
	static readonly Dictionary<string, string> same_object = new Dictionary<string, string>
	{
		// The hero's skeleton: player_act animates it, home_ui_script waits for it to stand idle.
		{ "player_skelton_ani", "skeleton_ani" },
		// Each speech bubble's typewriter sits on the bubble's Text.
		{ "left_TW_MultiStrings_All", "event_text_left" },
		{ "right_TW_MultiStrings_All", "event_text_right" },
	};

	/// <summary>The scene's one instance of a game class.</summary>
	public static T find<T>() where T : MonoBehaviour
	{
		return (T)instances[typeof(T)];
	}

	public static void build(string name)
	{
		instances.Clear();
		named.Clear();
		var classes = new List<Type>();
		if (name == title) classes.Add(typeof(title_script));
		else if (name == play)
			classes.AddRange(typeof(game_manager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))
				&& t != typeof(title_script) && t != typeof(sprite_script)).OrderBy(t => t.Name, StringComparer.Ordinal));
		else throw new ArgumentException("no scene named " + name);

		foreach (var type in classes)
			instances[type] = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
		foreach (var behaviour in instances.Values) fill_fields(behaviour);
	}

	static void fill_fields(MonoBehaviour behaviour)
	{
		foreach (var field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(behaviour) != null) continue;
			var type = field.FieldType;
			if (type == typeof(sprite_script))
				field.SetValue(behaviour, sprite_holder(scene_object(field.Name)));
			else if (instances.ContainsKey(type))
				field.SetValue(behaviour, instances[type]);
			else if (type == typeof(GameObject))
				field.SetValue(behaviour, scene_object(field.Name));
			else if (type == typeof(Sprite[]))
				field.SetValue(behaviour, blank_sprites(field.Name));
			else if (type.IsSubclassOf(typeof(Component)))
				// GetComponent adds the engine component when the object lacks it.
				field.SetValue(behaviour, typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(scene_object(field.Name), null));
		}
	}

	static GameObject scene_object(string field_name)
	{
		string name;
		if (!same_object.TryGetValue(field_name, out name)) name = field_name;
		GameObject obj;
		if (!named.TryGetValue(name, out obj))
		{
			named[name] = obj = new GameObject(name);
			if (hidden_at_load.Contains(name)) obj.SetActive(false);
		}
		return obj;
	}

	static sprite_script sprite_holder(GameObject obj)
	{
		var holder = obj.GetComponent<sprite_script>();
		if (holder != null) return holder;
		holder = obj.AddComponent<sprite_script>();
		holder.sprite_img = blank_sprites(obj.name);
		return holder;
	}

	/// <summary>Placeholders for the art, which is not part of these scripts.</summary>
	static Sprite[] blank_sprites(string name)
	{
		var sprites = new Sprite[sprite_count];
		for (int i = 0; i < sprite_count; i++) sprites[i] = new Sprite { name = name + "_" + i };
		return sprites;
	}
}
