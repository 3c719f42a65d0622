using UnityEngine;

public class armor_script : MonoBehaviour
{
	public static int get_armor_num;
	public static bool armor_h_get_bool;
	public static bool armor_i_get_bool;
	public static bool armor_j_get_bool;
	public static bool armor_k_get_bool;
	public static bool armor_l_get_bool;
	public static bool armor_m_get_bool;
	public static bool armor_n_get_bool;
	public static bool armor_o_get_bool;
	public static bool armor_p_get_bool;
	public static bool armor_q_get_bool;
	public static bool armor_r_get_bool;
	public static bool armor_s_get_bool;

	public void armor_get_set()
	{
	}
}
