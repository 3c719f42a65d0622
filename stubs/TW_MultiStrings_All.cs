// Stand-in for the TW_MultiStrings_All typewriter effect: it types the Text on its own object a
// few characters a frame.
using UnityEngine;
using UnityEngine.UI;

public class TW_MultiStrings_All : MonoBehaviour
{
	public int characters_a_frame = 2;
	string full_text;
	int shown;

	/// <summary>Starts typing the Text's current string again from its first character.</summary>
	public void string_reset()
	{
		full_text = GetComponent<Text>().text;
		shown = 0;
		GetComponent<Text>().text = "";
	}

	void Update()
	{
		if (full_text == null || shown >= full_text.Length) return;
		shown = System.Math.Min(full_text.Length, shown + characters_a_frame);
		GetComponent<Text>().text = full_text.Substring(0, shown);
	}
}
