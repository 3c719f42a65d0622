// Stand-in for UnityEngine.UI: labels and images hold their values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text = "";
		public int resizeTextMaxSize = 40;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Shadow : Behaviour { }

	public class Outline : Shadow { }
}
