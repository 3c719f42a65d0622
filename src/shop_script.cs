using UnityEngine;

public class shop_script : MonoBehaviour
{
	public void shop_set()
	{
	}

	public void shop_item_get_set(int num)
	{
	}
}
