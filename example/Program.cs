// The start: plays the host's part for the game's scripts. It loads the saved PlayerPrefs, builds
// the title scene, runs the engine loop and takes typed commands, one a line:
//   a number          run that many seconds of game time
//   key NAME          press a key for one frame (LeftArrow, RightArrow, UpArrow, DownArrow, Escape)
//   click CLASS.METHOD [ARG]   call a button's handler on the scene's instance
//   show              print each label of the scene that has text
//   pause             the app goes to the background: it loses focus, pauses, the PlayerPrefs are saved
//   resume            the app comes back: it unpauses, then gets focus
//   quit              end the game: OnApplicationQuit, then the PlayerPrefs are saved
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class host
{
	readonly string save_path;
	public bool ended;

	/// <summary>Starts the game as a new run of the app: fresh statics, the saved PlayerPrefs, the title scene.</summary>
	public host(string save_path)
	{
		this.save_path = save_path;
		foreach (var type in typeof(game_manager).Assembly.GetTypes())
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
		Time.timeScale = 1;
		Application.quit_requested = false;
		PlayerPrefs.load_file(save_path);
		Engine.build_scene = scenes.build;
		Engine.load_scene(scenes.title);
	}

	/// <summary>Runs one typed command and returns what it shows.</summary>
	public string command(string line)
	{
		var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		string shown = "";
		float seconds;
		if (float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.run_seconds(seconds);
		else if (words[0] == "key" && words.Length > 1)
		{
			Input.press(Enum.Parse<KeyCode>(words[1]));
			Engine.frame();
		}
		else if (words[0] == "click" && words.Length > 1)
			click(words[1], words.Length > 2 ? words[2] : null);
		else if (words[0] == "show")
			shown = show();
		else if (words[0] == "pause")
		{
			Engine.send_message("OnApplicationFocus", false);
			Engine.send_message("OnApplicationPause", true);
			// The phone keeps the PlayerPrefs when the app is sent away.
			PlayerPrefs.save_file(save_path);
		}
		else if (words[0] == "resume")
		{
			Engine.send_message("OnApplicationPause", false);
			Engine.send_message("OnApplicationFocus", true);
		}
		else if (words[0] == "quit")
			Application.Quit();
		else
			shown = "unknown command: " + line + "\n";
		if (Application.quit_requested) end();
		return shown;
	}

	/// <summary>What a button does: calls the public handler on the scene's instance of the class.</summary>
	void click(string target, string argument)
	{
		var parts = target.Split('.');
		var behaviour = Engine.find_all<MonoBehaviour>().First(b => b.GetType().Name == parts[0]);
		var method = behaviour.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public);
		var parameters = method.GetParameters();
		object[] args = null;
		if (parameters.Length == 1)
			args = new object[] { parameters[0].ParameterType == typeof(int) ? (object)int.Parse(argument) : argument };
		try
		{
			method.Invoke(behaviour, args);
		}
		catch (TargetInvocationException e)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	static string show()
	{
		var shown = new StringBuilder();
		foreach (var text in Engine.find_all<Text>())
			if (!string.IsNullOrEmpty(text.text)) shown.Append(text.name + ": " + text.text + "\n");
		return shown.ToString();
	}

	/// <summary>The app ends: the behaviours hear OnApplicationQuit, then the PlayerPrefs are written.</summary>
	public void end()
	{
		if (ended) return;
		ended = true;
		Engine.send_message("OnApplicationQuit");
		PlayerPrefs.save_file(save_path);
	}
}

public static class program
{
	public static int Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		var game = new host(args.Length > 0 ? args[0] : "save.json");
		Engine.frame();
		Console.Write(show_title());
		string line;
		while (!game.ended && (line = Console.ReadLine()) != null)
			Console.Write(game.command(line));
		game.end();
		return 0;
	}

	static string show_title()
	{
		var title = scenes.find<title_script>();
		return title.title_text.text + "\n" + title.trans_text.text + "\n";
	}
}
