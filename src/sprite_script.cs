using UnityEngine;

/// <summary>
/// Holds the sprites of one picture set; the scene fills the array and the scripts pick a sprite by
/// index.
/// </summary>
public class sprite_script : MonoBehaviour
{
	public Sprite[] sprite_img;
}
