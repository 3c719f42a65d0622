/*
 * Runs a shop of fifteen items, each identified by a letter from a to o, bought with gems and
 * saved to PlayerPrefs as a string of owned letters. dark_dice_set builds the pool of letters not
 * yet owned, offers one or two of them at randomized prices, and parks every other row off-screen.
 * dark_shop_set reads the saved string, stacks the owned rows in a scroll list, shows the
 * collection percentage and picks which header and notices appear. A purchase needs dark_buy and
 * then dark_item_buy in that order. dark_buy stores the chosen item and its price, and
 * dark_item_buy saves the letter, takes the gems and calls dark_shop_set again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every per-item member comes in fifteen parallel copies numbered 1 to 15, matching the letters a
/// to o in order. Code that adds or reorders items must keep all of these sets and the letter
/// chains in step. The public references are serialized and none is assigned in this class, so each
/// must be wired before the methods that use it run.
/// </summary>
public class dark_shop_script : MonoBehaviour
{
		/// <summary>
		/// Used only after a purchase, to call friend_show_chk so the player side can react to the
		/// new item.
		/// </summary>
		public player_act player_obj_player_act;
		/// <summary>
		/// Instance reference used for sword_limit_set, dark_item_set and get_total_set. Members
		/// such as gem_total and event_ok_count are read and written through the game_manager
		/// class, not through this reference.
		/// </summary>
		public game_manager game_manager_game_manager;

		/// <summary>
		/// Content of the scroll view. Its height grows with the number of owned rows, and its
		/// local y is moved to 0 when items are offered or to 260 at full collection.
		/// </summary>
		public RectTransform dark_scroll_contents_RectTransform;

		/// <summary>
		/// Row objects, one per item. Local x = 700 parks a row off-screen. x = 0 shows it at a y
		/// chosen either by the sale layout (dark_dice_view) or by the owned list (dark_shop_set).
		/// </summary>
		public GameObject box_1;
		public GameObject box_2;
		public GameObject box_3;
		public GameObject box_4;
		public GameObject box_5;
		public GameObject box_6;
		public GameObject box_7;
		public GameObject box_8;
		public GameObject box_9;
		public GameObject box_10;

		public GameObject box_11;
		public GameObject box_12;
		public GameObject box_13;
		public GameObject box_14;
		public GameObject box_15;

		/// <summary>
		/// Buy buttons, one per row. Active means the row is offered for sale, and inactive means
		/// the item is owned or not offered.
		/// </summary>
		public GameObject box_1_btn;
		public GameObject box_2_btn;
		public GameObject box_3_btn;
		public GameObject box_4_btn;
		public GameObject box_5_btn;
		public GameObject box_6_btn;
		public GameObject box_7_btn;
		public GameObject box_8_btn;
		public GameObject box_9_btn;
		public GameObject box_10_btn;

		public GameObject box_11_btn;
		public GameObject box_12_btn;
		public GameObject box_13_btn;
		public GameObject box_14_btn;
		public GameObject box_15_btn;

		/// <summary>
		/// Shows the share of the fifteen items already owned, as a percentage with one decimal.
		/// Whole 0 and 100 are shown without the decimal.
		/// </summary>
		public Text collect_text;

		/// <summary>
		/// Letters still obtainable. It starts as all fifteen letters once event_ok_count reaches
		/// 500, or as the seven-letter subset otherwise. Each owned letter is then removed. It is
		/// static, so every instance shares it, and it is rebuilt from scratch on each shop
		/// refresh.
		/// </summary>
		public static string dark_all_dice_string;
		/// <summary>
		/// Owned letters, newest first because purchases prepend their letter. It is persisted
		/// under the DARK_ITEM_GET_STRING key, which reads as an empty string on a first run, and
		/// it is static, so every instance shares it.
		/// </summary>
		public static string dark_item_get_string;

		/// <summary>
		/// Cached once in Start so the frame loop in get_effect_start does not allocate a new wait
		/// object on every step.
		/// </summary>
		WaitForSeconds wait_effect_delay;

		/// <summary>
		/// Base price of each item, set by dark_dice_set and then overwritten by dark_dice_view
		/// with the randomized price. dark_buy reads this field, so the price charged is the one
		/// shown in the row's cost text.
		/// </summary>
		private int dark_1_cost;
		private int dark_2_cost;
		private int dark_3_cost;
		private int dark_4_cost;
		private int dark_5_cost;
		private int dark_6_cost;
		private int dark_7_cost;
		private int dark_8_cost;
		private int dark_9_cost;
		private int dark_10_cost;

		private int dark_11_cost;
		private int dark_12_cost;
		private int dark_13_cost;
		private int dark_14_cost;
		private int dark_15_cost;

		/// <summary>
		/// Scratch values for the randomized price. Each holds the value in hundreds before it is
		/// multiplied by 100 and copied into the matching cost field.
		/// </summary>
		private int dark_1_cost_ran;
		private int dark_2_cost_ran;
		private int dark_3_cost_ran;
		private int dark_4_cost_ran;
		private int dark_5_cost_ran;
		private int dark_6_cost_ran;
		private int dark_7_cost_ran;
		private int dark_8_cost_ran;
		private int dark_9_cost_ran;
		private int dark_10_cost_ran;

		private int dark_11_cost_ran;
		private int dark_12_cost_ran;
		private int dark_13_cost_ran;
		private int dark_14_cost_ran;
		private int dark_15_cost_ran;

		void Start()
		{
				// 0.03 s between animation frames. It must exist before get_effect_start first
				// runs, and Start sets it before any purchase can start the coroutine.
				wait_effect_delay = new WaitForSeconds (0.03f);
		}

		/// <summary>
		/// Lays out the owned list and status text from the saved string. It is called after each
		/// purchase and can be called on its own. It does not reset prices or pick offers; that is
		/// the job of dark_dice_set.
		/// </summary>
		public void dark_shop_set()
		{
				// When the shop object is hidden, nothing is on sale, so every row is parked
				// first. When it is shown, rows placed for sale by dark_dice_set are left where
				// they are, and only owned rows are moved below.
				if (!dark_cat_obj.activeSelf) {
						// Parked rows sit at x = 700 with y stepping by 115 (115, 230 … 1725), the
						// same positions dark_dice_set uses.
						box_1.transform.localPosition = new Vector2 (700f, 115f);
						box_2.transform.localPosition = new Vector2 (700f, 230f);
						box_3.transform.localPosition = new Vector2 (700f, 345f);
						box_4.transform.localPosition = new Vector2 (700f, 460f);
						box_5.transform.localPosition = new Vector2 (700f, 575f);
						box_6.transform.localPosition = new Vector2 (700f, 690f);
						box_7.transform.localPosition = new Vector2 (700f, 805f);
						box_8.transform.localPosition = new Vector2 (700f, 920f);
						box_9.transform.localPosition = new Vector2 (700f, 1035f);
						box_10.transform.localPosition = new Vector2 (700f, 1150f);
						box_11.transform.localPosition = new Vector2 (700f, 1265f);
						box_12.transform.localPosition = new Vector2 (700f, 1380f);
						box_13.transform.localPosition = new Vector2 (700f, 1495f);
						box_14.transform.localPosition = new Vector2 (700f, 1610f);
						box_15.transform.localPosition = new Vector2 (700f, 1725f);
				}

				// Reloads from PlayerPrefs rather than trusting the static field. dark_item_buy
				// therefore saves before calling this method, or the list would be laid out from
				// stale data.
				dark_item_get_string = PlayerPrefs.GetString ("DARK_ITEM_GET_STRING");

				// This only hides the notice when the player owns at least one item. It is never
				// shown again from here, so the notice stays as it was when nothing is owned.
				if (dark_item_get_string.Length != 0) {
						dark_no_pop_obj.SetActive (false);
				}

				// The header follows the popup as it now stands.
				top_text_chk ();

				// Height is 115 per owned row plus 155 of padding. For example, 3 owned letters
				// give 3 * 115 + 155 = 500, and none gives 155.
				dark_scroll_contents_RectTransform.sizeDelta = new Vector2 (515f, dark_item_get_string.Length * 115 + 155);

				// Index i is the row's slot in the list, so the first letter (the newest purchase)
				// is placed at the top.
				for (int i = 0; i < dark_item_get_string.Length; i++) {
						// Row y starts at -360 and steps down by 115. Slot 0 sits at -360 and slot
						// 2 at -(360 + 230) = -590. A character outside a to o still uses up its
						// slot, which leaves a gap.
						dark_get_y_pos = (360 + 115 * i) * -1;
						// Single character at position i of the saved string.
						dark_get_what = dark_item_get_string.Substring (i, 1);

						// Each letter maps to the row with the same position in the alphabet, from
						// a = box_1 to o = box_15. The row is pulled to x = 0 in the list and its
						// buy button is hidden, because the item is owned.
						if (dark_get_what == "a") {
								box_1.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_1_btn.SetActive (false);
						} else if (dark_get_what == "b") {
								box_2.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_2_btn.SetActive (false);
						} else if (dark_get_what == "c") {
								box_3.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_3_btn.SetActive (false);
						} else if (dark_get_what == "d") {
								box_4.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_4_btn.SetActive (false);
						} else if (dark_get_what == "e") {
								box_5.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_5_btn.SetActive (false);
						} else if (dark_get_what == "f") {
								box_6.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_6_btn.SetActive (false);
						} else if (dark_get_what == "g") {
								box_7.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_7_btn.SetActive (false);
						} else if (dark_get_what == "h") {
								box_8.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_8_btn.SetActive (false);
						} else if (dark_get_what == "i") {
								box_9.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_9_btn.SetActive (false);
						} else if (dark_get_what == "j") {
								box_10.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_10_btn.SetActive (false);
						} else if (dark_get_what == "k") {
								box_11.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_11_btn.SetActive (false);
						} else if (dark_get_what == "l") {
								box_12.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_12_btn.SetActive (false);
						} else if (dark_get_what == "m") {
								box_13.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_13_btn.SetActive (false);
						} else if (dark_get_what == "n") {
								box_14.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_14_btn.SetActive (false);
						} else if (dark_get_what == "o") {
								box_15.transform.localPosition = new Vector2 (0, dark_get_y_pos);
								box_15_btn.SetActive (false);
						}
				

				}

				// The owned count goes into a float, so the division below cannot truncate.
				get_dark = dark_item_get_string.Length;
				// For example, 4 owned letters give 4 / 15 * 100 = 26.666… and the text shows
				// 26.7%.
				collect_p_float = (get_dark / 15.0f) * 100.0f;

				// The N1 format gives one decimal place, and the percent sign is added by hand.
				collect_text.text = collect_p_float.ToString ("N1") + "%";

				// With 15 owned letters the value is exactly 100 and formats as 100.0%. It is
				// shortened to 100%, and the scroll content is moved to y = 260 for the finished
				// collection.
				if (collect_text.text == "100.0%") {
					collect_text.text = "100%";
					dark_scroll_contents_RectTransform.transform.localPosition = new Vector2 (dark_scroll_contents_RectTransform.transform.localPosition.x, 260f);
				} 

				// An empty saved string gives 0.0%, which is shortened to 0% in the same way.
				if (collect_text.text == "0.0%") {
					collect_text.text = "0%";
				}

				// Hidden first, so the notice appears only when the check at the end of this
				// method shows it.
				dark_no_500_text_obj.SetActive (false);

				// Below 500 only items 1, 2, 3, 9, 12, 13 and 14 (letters a, b, c, i, l, m, n) can
				// be obtained. From 500 on, all fifteen can.
				if (game_manager.event_ok_count >= 500)
						dark_all_dice_string = "abcdefghijklmno";
				else 
						dark_all_dice_string = "abcilmn";

				// Reads the same key as the start of this method, so the pool below is built from
				// the saved state.
				dark_item_get_string = PlayerPrefs.GetString ("DARK_ITEM_GET_STRING");

				// Each owned letter is removed wherever it appears in the pool. For example, with
				// a pool of abcilmn and a saved string of ca, the pool becomes bilmn.
				for (int i = 0; i < dark_item_get_string.Length; i++)
						dark_all_dice_string = dark_all_dice_string.Replace (dark_item_get_string.Substring (i, 1), string.Empty);

				// The 500-requirement notice is shown only when every early item is owned and the
				// threshold is not yet met. Once the threshold is met, an empty pool means the
				// whole set is owned and no notice is needed.
				if (dark_all_dice_string == string.Empty && game_manager.event_ok_count < 500) {
						dark_no_500_text_obj.SetActive (true);
				}
		}

		/// <summary>
		/// Rolls the shop's offer. It resets prices, parks all rows, builds the pool of unowned
		/// letters and shows one or two of them at randomized prices, or hides the shop when
		/// nothing is left. dark_buy depends on the prices this sets.
		/// </summary>
		public void dark_dice_set()
		{
				// Base prices are reset on every call because dark_dice_view overwrites each cost
				// field with its randomized result. Without the reset, repeated rolls would
				// randomize an already randomized price and drift further each time.
				dark_1_cost = 40000;
				dark_2_cost = 15000;
				dark_3_cost = 15000;
				dark_4_cost = 20000;
				dark_5_cost = 20000;
				dark_6_cost = 20000;
				dark_7_cost = 20000;
				dark_8_cost = 20000;
				dark_9_cost = 15000;
				dark_10_cost = 30000;

				dark_11_cost = 30000;
				dark_12_cost = 25000;
				dark_13_cost = 25000;
				dark_14_cost = 30000;
				dark_15_cost = 25000;

				// Every row is parked before the offer is placed, so only the rows chosen below
				// become visible for sale.
				box_1.transform.localPosition = new Vector2 (700f, 115f);
				box_2.transform.localPosition = new Vector2 (700f, 230f);
				box_3.transform.localPosition = new Vector2 (700f, 345f);
				box_4.transform.localPosition = new Vector2 (700f, 460f);
				box_5.transform.localPosition = new Vector2 (700f, 575f);
				box_6.transform.localPosition = new Vector2 (700f, 690f);
				box_7.transform.localPosition = new Vector2 (700f, 805f);
				box_8.transform.localPosition = new Vector2 (700f, 920f);
				box_9.transform.localPosition = new Vector2 (700f, 1035f);
				box_10.transform.localPosition = new Vector2 (700f, 1150f);
				box_11.transform.localPosition = new Vector2 (700f, 1265f);
				box_12.transform.localPosition = new Vector2 (700f, 1380f);
				box_13.transform.localPosition = new Vector2 (700f, 1495f);
				box_14.transform.localPosition = new Vector2 (700f, 1610f);
				box_15.transform.localPosition = new Vector2 (700f, 1725f);

				// Same pool rule as dark_shop_set: all fifteen letters from event_ok_count 500 on,
				// the seven early letters below it.
				if (game_manager.event_ok_count >= 500)
						dark_all_dice_string = "abcdefghijklmno";
				else 
						dark_all_dice_string = "abcilmn";

				dark_item_get_string = PlayerPrefs.GetString ("DARK_ITEM_GET_STRING");

				for (int i = 0; i < dark_item_get_string.Length; i++)
						dark_all_dice_string = dark_all_dice_string.Replace (dark_item_get_string.Substring (i, 1), string.Empty);

				// Writes the remaining pool to the Unity console, which helps check the roll while
				// testing.
				print ("dark_all_dice_string = " + dark_all_dice_string);

				// An empty pool means there is nothing left to sell.
				if (dark_all_dice_string != string.Empty) {
						// This static flag is read outside this class. False means the shop is
						// showing an offer.
						dark_cat_hide_bool = false;

						// Moves the scroll content back to the top so the offered rows at y -65
						// and -175 are in view.
						dark_scroll_contents_RectTransform.transform.localPosition = new Vector2 (dark_scroll_contents_RectTransform.transform.localPosition.x, 0);

						// With a single letter left there is no choice to make, so it is offered
						// directly in the first slot.
						if (dark_all_dice_string.Length == 1) {
								dark_sell_1_string = dark_all_dice_string;
								// First offer slot. The second slot, when used, is 110 lower at
								// -175.
								dark_dice_y_pos = -65;
								dark_dice_view (dark_sell_1_string);
						} else {
								// Random.Range with int arguments excludes the maximum, so this
								// yields 0 to 3. Only 0, a one-in-four chance, offers two items;
								// the other three values offer one.
								dark_view_1_or_2 = Random.Range (0, 4);

								if (dark_view_1_or_2 == 0) {
										// Random index into the current pool, from 0 to Length -
										// 1.
										ran_dark_num = Random.Range (0, dark_all_dice_string.Length);
										dark_sell_1_string = dark_all_dice_string.Substring (ran_dark_num, 1);
										dark_dice_y_pos = -65;
										// The first pick is removed from the pool before the
										// second draw, so the two offers are always different
										// letters. The pool has at least two letters here, so the
										// second draw has at least one to choose from.
										dark_all_dice_string = dark_all_dice_string.Replace (dark_sell_1_string, string.Empty);
										dark_dice_view (dark_sell_1_string);

										// The second draw comes from the reduced pool.
										ran_dark_num = Random.Range (0, dark_all_dice_string.Length);
										dark_sell_2_string = dark_all_dice_string.Substring (ran_dark_num, 1);
										// Second slot, below the first.
										dark_dice_y_pos = -175;
										dark_dice_view (dark_sell_2_string);
								} else {
										// Single-offer case: one random letter from the pool,
										// shown in the first slot.
										ran_dark_num = Random.Range (0, dark_all_dice_string.Length);
										dark_sell_1_string = dark_all_dice_string.Substring (ran_dark_num, 1);
										dark_dice_y_pos = -65;
										dark_all_dice_string = dark_all_dice_string.Replace (dark_sell_1_string, string.Empty);
										dark_dice_view (dark_sell_1_string);
								}
						}

				} else {
						// This static flag is read outside this class. True means every obtainable
						// item is owned, and the shop object is hidden.
						dark_cat_hide_bool = true;
						dark_cat_obj.SetActive (false);
				}

		}

		/// <summary>
		/// Shows the row for one letter at dark_dice_y_pos, so the caller must set that y first. It
		/// enables the row's buy button, randomizes that item's price and writes it to the row's
		/// cost text. A letter outside a to o changes nothing.
		/// </summary>
		void dark_dice_view(string what)
		{
				if (what == "a") {
						box_1.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_1_btn.SetActive (true);

						// The price is drawn between 0.8 and 1.2 times the base, in hundreds, with
						// the upper bound excluded. For item 1 (base 40000) the bounds are 320 and
						// 480, so the draw is 320 to 479 and the final price is 32000 to 47900.
						dark_1_cost_ran = Random.Range ((int)(dark_1_cost * 0.008f), (int)(dark_1_cost * 0.012f));
						// Multiplying by 100 rounds the price to a whole hundred.
						dark_1_cost_ran = dark_1_cost_ran * 100;
						// The result replaces the base price, and this is the value dark_buy
						// charges.
						dark_1_cost = dark_1_cost_ran;

						// The displayed price and the charged price come from the same field.
						dark_cost_1_text.text = dark_1_cost.ToString ();
				} else if (what == "b") {
						box_2.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_2_btn.SetActive (true);

						// For a base of 15000 the bounds are 120 and 180, giving 12000 to 17900.
						dark_2_cost_ran = Random.Range ((int)(dark_2_cost * 0.008f), (int)(dark_2_cost * 0.012f));
						dark_2_cost_ran = dark_2_cost_ran * 100;
						dark_2_cost = dark_2_cost_ran;

						dark_cost_2_text.text = dark_2_cost.ToString ();
				} else if (what == "c") {
						box_3.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_3_btn.SetActive (true);

						dark_3_cost_ran = Random.Range ((int)(dark_3_cost * 0.008f), (int)(dark_3_cost * 0.012f));
						dark_3_cost_ran = dark_3_cost_ran * 100;
						dark_3_cost = dark_3_cost_ran;

						dark_cost_3_text.text = dark_3_cost.ToString ();
				} else if (what == "d") {
						box_4.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_4_btn.SetActive (true);

						dark_4_cost_ran = Random.Range ((int)(dark_4_cost * 0.008f), (int)(dark_4_cost * 0.012f));
						dark_4_cost_ran = dark_4_cost_ran * 100;
						dark_4_cost = dark_4_cost_ran;

						dark_cost_4_text.text = dark_4_cost.ToString ();
				} else if (what == "e") {
						box_5.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_5_btn.SetActive (true);

						dark_5_cost_ran = Random.Range ((int)(dark_5_cost * 0.008f), (int)(dark_5_cost * 0.012f));
						dark_5_cost_ran = dark_5_cost_ran * 100;
						dark_5_cost = dark_5_cost_ran;

						dark_cost_5_text.text = dark_5_cost.ToString ();
				} else if (what == "f") {
						box_6.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_6_btn.SetActive (true);

						dark_6_cost_ran = Random.Range ((int)(dark_6_cost * 0.008f), (int)(dark_6_cost * 0.012f));
						dark_6_cost_ran = dark_6_cost_ran * 100;
						dark_6_cost = dark_6_cost_ran;

						dark_cost_6_text.text = dark_6_cost.ToString ();
				} else if (what == "g") {
						box_7.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_7_btn.SetActive (true);

						dark_7_cost_ran = Random.Range ((int)(dark_7_cost * 0.008f), (int)(dark_7_cost * 0.012f));
						dark_7_cost_ran = dark_7_cost_ran * 100;
						dark_7_cost = dark_7_cost_ran;

						dark_cost_7_text.text = dark_7_cost.ToString ();
				} else if (what == "h") {
						box_8.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_8_btn.SetActive (true);

						dark_8_cost_ran = Random.Range ((int)(dark_8_cost * 0.008f), (int)(dark_8_cost * 0.012f));
						dark_8_cost_ran = dark_8_cost_ran * 100;
						dark_8_cost = dark_8_cost_ran;

						dark_cost_8_text.text = dark_8_cost.ToString ();
				} else if (what == "i") {
						box_9.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_9_btn.SetActive (true);

						dark_9_cost_ran = Random.Range ((int)(dark_9_cost * 0.008f), (int)(dark_9_cost * 0.012f));
						dark_9_cost_ran = dark_9_cost_ran * 100;
						dark_9_cost = dark_9_cost_ran;

						dark_cost_9_text.text = dark_9_cost.ToString ();
				} else if (what == "j") {
						box_10.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_10_btn.SetActive (true);

						dark_10_cost_ran = Random.Range ((int)(dark_10_cost * 0.008f), (int)(dark_10_cost * 0.012f));
						dark_10_cost_ran = dark_10_cost_ran * 100;
						dark_10_cost = dark_10_cost_ran;

						dark_cost_10_text.text = dark_10_cost.ToString ();
				} else if (what == "k") {
						box_11.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_11_btn.SetActive (true);

						dark_11_cost_ran = Random.Range ((int)(dark_11_cost * 0.008f), (int)(dark_11_cost * 0.012f));
						dark_11_cost_ran = dark_11_cost_ran * 100;
						dark_11_cost = dark_11_cost_ran;

						dark_cost_11_text.text = dark_11_cost.ToString ();
				} else if (what == "l") {
						box_12.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_12_btn.SetActive (true);

						dark_12_cost_ran = Random.Range ((int)(dark_12_cost * 0.008f), (int)(dark_12_cost * 0.012f));
						dark_12_cost_ran = dark_12_cost_ran * 100;
						dark_12_cost = dark_12_cost_ran;

						dark_cost_12_text.text = dark_12_cost.ToString ();
				} else if (what == "m") {
						box_13.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_13_btn.SetActive (true);

						dark_13_cost_ran = Random.Range ((int)(dark_13_cost * 0.008f), (int)(dark_13_cost * 0.012f));
						dark_13_cost_ran = dark_13_cost_ran * 100;
						dark_13_cost = dark_13_cost_ran;

						dark_cost_13_text.text = dark_13_cost.ToString ();
				} else if (what == "n") {
						box_14.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_14_btn.SetActive (true);

						dark_14_cost_ran = Random.Range ((int)(dark_14_cost * 0.008f), (int)(dark_14_cost * 0.012f));
						dark_14_cost_ran = dark_14_cost_ran * 100;
						dark_14_cost = dark_14_cost_ran;

						dark_cost_14_text.text = dark_14_cost.ToString ();
				} else if (what == "o") {
						box_15.transform.localPosition = new Vector2 (0, dark_dice_y_pos);
						box_15_btn.SetActive (true);

						dark_15_cost_ran = Random.Range ((int)(dark_15_cost * 0.008f), (int)(dark_15_cost * 0.012f));
						dark_15_cost_ran = dark_15_cost_ran * 100;
						dark_15_cost = dark_15_cost_ran;

						dark_cost_15_text.text = dark_15_cost.ToString ();
				}


		}

		/// <summary>
		/// Closes both the not-enough-gems popup and the purchase confirmation, so it can serve as
		/// the close action for either.
		/// </summary>
		public void gem_no_pop_close()
		{
				gem_no_pop.SetActive (false);
				dark_buy_pop.SetActive (false);
		}

		/// <summary>
		/// Entry point for a row's buy button, with num from 1 to 15. If the player can afford the
		/// item, it stores the choice and price for dark_item_buy and fills the confirmation popup.
		/// Otherwise it opens the not-enough-gems popup.
		/// </summary>
		public void dark_buy(int num)
		{
				// num selects the current randomized price. A num outside 1 to 15 leaves dark_cost
				// at its previous value.
				if (num == 1)
						dark_cost = dark_1_cost;
				else if (num == 2)
						dark_cost = dark_2_cost;
				else if (num == 3)
						dark_cost = dark_3_cost;
				else if (num == 4)
						dark_cost = dark_4_cost;
				else if (num == 5)
						dark_cost = dark_5_cost;
				else if (num == 6)
						dark_cost = dark_6_cost;
				else if (num == 7)
						dark_cost = dark_7_cost;
				else if (num == 8)
						dark_cost = dark_8_cost;
				else if (num == 9)
						dark_cost = dark_9_cost;
				else if (num == 10)
						dark_cost = dark_10_cost;
				else if (num == 11)
						dark_cost = dark_11_cost;
				else if (num == 12)
						dark_cost = dark_12_cost;
				else if (num == 13)
						dark_cost = dark_13_cost;
				else if (num == 14)
						dark_cost = dark_14_cost;
				else if (num == 15)
						dark_cost = dark_15_cost;

				// Compared against the static gem total. dark_item_buy does not check again, so
				// this test is the only affordability check before gems are subtracted.
				if (game_manager.gem_total >= dark_cost) {
						// Stored for dark_item_buy, which uses it to pick the letter, the button
						// and the effect.
						select_dark_item_num = num;

						// Concatenating with an empty string turns the int price into text.
						dark_cost_text.text = dark_cost + string.Empty;
						// The sprite array is indexed by num itself, so it needs an entry at index
						// 15, which means at least sixteen sprites. Index 0 is not used by this
						// call.
						buy_icon_Image.sprite = buy_icon_sprite_script.sprite_img [num];

						// Copies the row's localized name and description into the popup, so
						// dark_item_name_set should have run for the labels to be in the current
						// language.
						if (num == 1) {
								select_name.text = dark_item_1_name.text;
								select_info.text = dark_item_1_info.text;
						} else if (num == 2) {
								select_name.text = dark_item_2_name.text;
								select_info.text = dark_item_2_info.text;
						} else if (num == 3) {
								select_name.text = dark_item_3_name.text;
								select_info.text = dark_item_3_info.text;
						} else if (num == 4) {
								select_name.text = dark_item_4_name.text;
								select_info.text = dark_item_4_info.text;
						} else if (num == 5) {
								select_name.text = dark_item_5_name.text;
								select_info.text = dark_item_5_info.text;
						} else if (num == 6) {
								select_name.text = dark_item_6_name.text;
								select_info.text = dark_item_6_info.text;
						} else if (num == 7) {
								select_name.text = dark_item_7_name.text;
								select_info.text = dark_item_7_info.text;
						} else if (num == 8) {
								select_name.text = dark_item_8_name.text;
								select_info.text = dark_item_8_info.text;
						} else if (num == 9) {
								select_name.text = dark_item_9_name.text;
								select_info.text = dark_item_9_info.text;
						} else if (num == 10) {
								select_name.text = dark_item_10_name.text;
								select_info.text = dark_item_10_info.text;
						} else if (num == 11) {
								select_name.text = dark_item_11_name.text;
								select_info.text = dark_item_11_info.text;
						} else if (num == 12) {
								select_name.text = dark_item_12_name.text;
								select_info.text = dark_item_12_info.text;
						} else if (num == 13) {
								select_name.text = dark_item_13_name.text;
								select_info.text = dark_item_13_info.text;
						} else if (num == 14) {
								select_name.text = dark_item_14_name.text;
								select_info.text = dark_item_14_info.text;
						} else if (num == 15) {
								select_name.text = dark_item_15_name.text;
								select_info.text = dark_item_15_info.text;
						}
					
					
						// The popup is opened only after its price, icon and texts are filled.
						dark_buy_pop.SetActive (true);
				} else {
						// Not enough gems: the confirmation stays closed and nothing is stored for
						// purchase.
						gem_no_pop.SetActive (true);
				}
		}

		/// <summary>
		/// Confirms the purchase chosen in dark_buy, which must have run first to set
		/// select_dark_item_num and dark_cost. It records the letter, applies the item's effect,
		/// saves, charges and refreshes the shop.
		/// </summary>
		public void dark_item_buy()
		{
				// The pickup sound plays at once, before any state changes.
				sound_script.sound_singleton.item_get_play ();

				// Each branch prepends its letter, so the newest item becomes slot 0 and shows at
				// the top of the owned list in dark_shop_set.
				if (select_dark_item_num == 1) {
						// The letter goes into the static string in memory; it is written to
						// PlayerPrefs further down.
						dark_item_get_string = "a" + dark_item_get_string;
						box_1_btn.SetActive (false);
						// Some items also set a flag on game_manager directly. Items 4 to 8, 14
						// and 15 only add their letter, and anything they do is left to
						// dark_item_set below.
						game_manager.pet_3_level = 1;
				} else if (select_dark_item_num == 2) {
						dark_item_get_string = "b" + dark_item_get_string;
						box_2_btn.SetActive (false);
						game_manager.auto_sword_get = 1;
				} else if (select_dark_item_num == 3) {
						dark_item_get_string = "c" + dark_item_get_string;
						box_3_btn.SetActive (false);
						game_manager.auto_stat_get = 1;
				} else if (select_dark_item_num == 4) {
						dark_item_get_string = "d" + dark_item_get_string;
						box_4_btn.SetActive (false);
				} else if (select_dark_item_num == 5) {
						dark_item_get_string = "e" + dark_item_get_string;
						box_5_btn.SetActive (false);
				} else if (select_dark_item_num == 6) {
						dark_item_get_string = "f" + dark_item_get_string;
						box_6_btn.SetActive (false);
				} else if (select_dark_item_num == 7) {
						dark_item_get_string = "g" + dark_item_get_string;
						box_7_btn.SetActive (false);
				} else if (select_dark_item_num == 8) {
						dark_item_get_string = "h" + dark_item_get_string;
						box_8_btn.SetActive (false);
				} else if (select_dark_item_num == 9) {
						dark_item_get_string = "i" + dark_item_get_string;
						box_9_btn.SetActive (false);
						// Item 9 calls an instance method instead of setting a flag.
						game_manager_game_manager.sword_limit_set ();
				} else if (select_dark_item_num == 10) {
						dark_item_get_string = "j" + dark_item_get_string;
						box_10_btn.SetActive (false);
						game_manager.pet_2_up = 1;
				} else if (select_dark_item_num == 11) {
						dark_item_get_string = "k" + dark_item_get_string;
						box_11_btn.SetActive (false);
						game_manager.pet_1_up = 1;
				} else if (select_dark_item_num == 12) {
						dark_item_get_string = "l" + dark_item_get_string;
						box_12_btn.SetActive (false);
						game_manager.dark_defence_item_bool = true;
				} else if (select_dark_item_num == 13) {
						dark_item_get_string = "m" + dark_item_get_string;
						box_13_btn.SetActive (false);
						game_manager.dark_summon_atk_bool = true;
				} else if (select_dark_item_num == 14) {
						dark_item_get_string = "n" + dark_item_get_string;
						box_14_btn.SetActive (false);
				} else if (select_dark_item_num == 15) {
						dark_item_get_string = "o" + dark_item_get_string;
						box_15_btn.SetActive (false);
				}

				// Runs after the letter has been added to the static string in memory, before it
				// is saved.
				game_manager_game_manager.dark_item_set ();
				// Lets the player object update whatever it shows for the new item.
				player_obj_player_act.friend_show_chk ();

				// Must come before dark_shop_set, which reloads this key. Saved later, the refresh
				// would lay out the list without the new item.
				PlayerPrefs.SetString ("DARK_ITEM_GET_STRING", dark_item_get_string);

				// The price stored by dark_buy is subtracted. Because dark_buy already checked
				// gem_total against it, the total does not go below zero on this path.
				game_manager.gem_total = game_manager.gem_total - dark_cost;

				// Updates the totals display after the gem change.
				game_manager_game_manager.get_total_set ();

				// Re-lays out the owned list, the percentage and the notices from the freshly
				// saved string. The offer is not re-rolled here; the bought row's button was
				// already hidden above.
				dark_shop_set ();

				// Closes the confirmation after the shop has been refreshed.
				dark_buy_pop.SetActive (false);

				// Starts the pickup animation. It runs on its own over the following frames.
				StartCoroutine (get_effect_start ());
		}

		/// <summary>
		/// Fills every localized shop label for a language code. A code that matches none of the
		/// branches leaves all labels as they were.
		/// </summary>
		public void dark_item_name_set(string language)
		{
				// Each branch writes the same set of labels: the two notices, then a name and a
				// description for all fifteen items. A new language needs all of them, in the same
				// order.
				if (language == "KOR") {
						// The description strings use rich-text color tags to highlight the item's
						// values.
						dark_no_500_text.text = "암흑상인의 유물을 더 얻으려면\n500스테이지를 완료해야 합니다.";
						dark_text_2.text = "지금은 마을안에 암흑상인이 없습니다!";

						dark_item_1_name.text = "베이비 드래곤";
						dark_item_1_info.text = "새로운 펫을 추가합니다.\n공격력 : <color=#5CCC30>300%/3초</color>";
						dark_item_2_name.text = "검의 영혼";
						dark_item_2_info.text = "보스를 클리어할 때마다\n<color=#5CCC30>자동 무기 갱신</color>";

						dark_item_3_name.text = "엔트의 열매";
						dark_item_3_info.text = "보스를 클리어할 때마다\n<color=#5CCC30>자동 스탯 상승</color>";
						dark_item_4_name.text = "암흑의 반지";
						dark_item_4_info.text = "공격력 <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "불사조의 깃털";
						dark_item_5_info.text = "체력 <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "초월의 방패";
						dark_item_6_info.text = "체력 <color=#5CCC30>+ 1500%</color>\n방어력 <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "용의 발톱";
						dark_item_7_info.text = "공격력 <color=#5CCC30>+ 1500%</color>\n치명공격력 <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "암흑의 주머니";
						dark_item_8_info.text = "골드 <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "차원의 돌";
						dark_item_9_info.text = "무기착용레벨 <color=#5CCC30>30% 감소</color>";
						dark_item_10_name.text = "네로의 장신구";
						dark_item_10_info.text = "네로가 <color=#5CCC30>2번 공격</color>합니다";
						dark_item_11_name.text = "푸디의 투구";
						dark_item_11_info.text = "3초 동안 <color=#5CCC30>10% 추가 회복</color>";

						dark_item_12_name.text = "그림자 망토";
						dark_item_12_info.text = "<color=#5CCC30>콤보 + 0.1%</color> 방어력 상승\n(Max : 90%)";
						dark_item_13_name.text = "소환사의 마법서";
						dark_item_13_info.text = "모든 소환수의 <color=#5CCC30>공격력 X2</color>";
						dark_item_14_name.text = "미지의 목걸이";
						dark_item_14_info.text = "환생 능력 보너스<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "악마의 벨트";
						dark_item_15_info.text = "공격력 <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>콤보 + 1%</color> 공격력 상승";
				} else if (language == "ENG") {
						dark_no_500_text.text = "You will need to complete step 500 to get more artifacts.";
						dark_text_2.text = "There are no dark merchant in town!";

						dark_item_1_name.text = "Baby Dragon";
						dark_item_1_info.text = "Add a new pet.\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "A soul in the sword";
						dark_item_2_info.text = "When the boss is removed,\n<color=#5CCC30>Automatic Weapon Change</color>";

						dark_item_3_name.text = "Fruit of the Elemental";
						dark_item_3_info.text = "When the boss is removed,\n<color=#5CCC30>Automatic ability increase</color>";
						dark_item_4_name.text = "Ring of Darkness";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Phoenix feather";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Shield of Transcendence";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nDefense <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Dragon's Claw";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nCri ATK <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "A pocket of darkness";
						dark_item_8_info.text = "Gold Bonus <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Stone of dimension";
						dark_item_9_info.text = "Weapon use level limit 30% reduction";
						dark_item_10_name.text = "Nero's accessories";
						dark_item_10_info.text = "Attacks twice in a row";
						dark_item_11_name.text = "Pudy's Helm";
						dark_item_11_info.text = "10% additional recovery for 3 seconds";

						dark_item_12_name.text = "Shadow Cloak";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> defense increase (Max:90%)";
						dark_item_13_name.text = "Summoner's Book";
						dark_item_13_info.text = "Summon ATK<color=#5CCC30> X2</color>";
						dark_item_14_name.text = "Unknown Necklace";
						dark_item_14_info.text = "Ability to reincarnate<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Devil's Belt";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK increase";
				} else if (language == "JPN") {
						dark_no_500_text.text = "より多くの宝物を得るために\n500ステージを完了する必要があります";
						dark_text_2.text = "今では村に暗黒商人はありません！";

						dark_item_1_name.text = "ベビードラゴン";
						dark_item_1_info.text = "新しいペットを追加します\n攻撃力 : <color=#5CCC30>300%/3秒</color>";
						dark_item_2_name.text = "ナイフに漂う魂";
						dark_item_2_info.text = "ボスを削除すると\n<color=#5CCC30>自動武器変更</color>";

						dark_item_3_name.text = "精霊の実";
						dark_item_3_info.text = "ボスを削除すると\n<color=#5CCC30>自動能力ポイント上昇</color>";
						dark_item_4_name.text = "暗黒のリング";
						dark_item_4_info.text = "攻撃力 <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "不死鳥の羽";
						dark_item_5_info.text = "体力 <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "超越者の盾";
						dark_item_6_info.text = "体力 <color=#5CCC30>+ 1500%</color>\n防御力 <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "用の爪";
						dark_item_7_info.text = "攻撃力 <color=#5CCC30>+ 1500%</color>\nクリティカル攻撃力 <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "暗黒のポケット";
						dark_item_8_info.text = "金ボーナス <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "別の次元の石";
						dark_item_9_info.text = "武器の使用レベル制限\n30%の減少";
						dark_item_10_name.text = "ネロの装身具";
						dark_item_10_info.text = "2回連続で攻撃します";
						dark_item_11_name.text = "フー ディの投球";
						dark_item_11_info.text = "3秒間10％追加回復";

						dark_item_12_name.text = "影のマント";
						dark_item_12_info.text = "<color=#5CCC30>Combo+0.1%</color>の防御増加\n(Max:90%)";
						dark_item_13_name.text = "召喚師の本";
						dark_item_13_info.text = "召喚獣 攻撃力<color=#5CCC30> X2</color>";
						dark_item_14_name.text = "未知のネックレス";
						dark_item_14_info.text = "転生時の能力<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "悪魔のベルト";
						dark_item_15_info.text = "攻撃力 <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> 攻撃力増加";
				} else if (language == "RUS") {
						dark_no_500_text.text = "Вам нужно будет выполнить шаг 500, чтобы получить больше артефактов.";
						dark_text_2.text = "В городе нет темных торговцев!";

						dark_item_1_name.text = "детский дракон";
						dark_item_1_info.text = "Новый питомец.\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Душа в меч";
						dark_item_2_info.text = "Когда босс будет удален,\n<color=#5CCC30>Автоматическое изменение оружия</color>";

						dark_item_3_name.text = "Плод Элементаль";
						dark_item_3_info.text = "Когда босс будет удален,\n<color=#5CCC30>Автоматическое увеличение способности</color>";
						dark_item_4_name.text = "Кольцо тьмы";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Перо Феникса";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Щит трансцендентности";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nзащита <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Коготь дракона";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nКритический урон <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Карман тьмы";
						dark_item_8_info.text = "Золотой бонус <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Камень другого измерения";
						dark_item_9_info.text = "Предел уровня использования оружия 30% сокращение";
						dark_item_10_name.text = "Аксессуары для Нерон";
						dark_item_10_info.text = "Нападения дважды подряд";
						dark_item_11_name.text = "Шлем пудинг ";
						dark_item_11_info.text = "10% дополнительного восстановления в течение 3 секунд";

						dark_item_12_name.text = "Теневой плащ";
						dark_item_12_info.text = "<color=#5CCC30>Комбо + 0.1%</color> увеличена защита (Max:90%)";
						dark_item_13_name.text = "Книга призывателя";
						dark_item_13_info.text = "вызвать монстра <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Неизвестное ожерелье";
						dark_item_14_info.text = "Способность реинкарнации<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Пояс дьявола";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> Увеличение ATK";
				} else if (language == "TWA") {
						dark_no_500_text.text = "您需要完成步驟500\n才能獲得更多的工件。";
						dark_text_2.text = "現在城裡沒有黑暗的交易者！";

						dark_item_1_name.text = "寶貝龍";
						dark_item_1_info.text = "新的寵物\n攻擊力 : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "劍中的靈魂";
						dark_item_2_info.text = "當老闆被移走時,\n<color=#5CCC30>自動武器更新</color>";

						dark_item_3_name.text = "元素的果實";
						dark_item_3_info.text = "當老闆被移走時,\n<color=#5CCC30>自動能力點上升</color>";
						dark_item_4_name.text = "黑暗之環";
						dark_item_4_info.text = "攻撃力 <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "鳳凰羽毛";
						dark_item_5_info.text = "體力 <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "超越之盾";
						dark_item_6_info.text = "體力 <color=#5CCC30>+ 1500%</color>\n防禦力 <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "龍之爪";
						dark_item_7_info.text = "攻撃力 <color=#5CCC30>+ 1500%</color>\n致命傷害 <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "一個黑暗的口袋";
						dark_item_8_info.text = "金獎金 <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "另一維度的石頭";
						dark_item_9_info.text = "武器使用等級限制\n減少30％";
						dark_item_10_name.text = "宠物閃電的配件";
						dark_item_10_info.text = "連續攻擊兩次";
						dark_item_11_name.text = "癒合頭盔";
						dark_item_11_info.text = "額外恢復10％，持續3秒";

						dark_item_12_name.text = "暗影斗篷";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> 增加盔甲 (最大:90%)";
						dark_item_13_name.text = "召喚師的書";
						dark_item_13_info.text = "召喚獸 攻擊力 <color=#5CCC30>X2</color>";
						dark_item_14_name.text = "未知的項鍊";
						dark_item_14_info.text = "輪迴時的技能加值<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "惡魔的腰帶";
						dark_item_15_info.text = "攻擊力 <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> 攻擊力增加";
				} else if (language == "CHN") {
						dark_no_500_text.text = "您需要完成步骤500\n才能获得更多的工件。";
						dark_text_2.text = "现在城里没有黑暗的交易者！";

						dark_item_1_name.text = "寶貝龍";
						dark_item_1_info.text = "新的宠物\n攻击力 : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "剑中的灵魂";
						dark_item_2_info.text = "当老板被移走时,\n<color=#5CCC30>自动武器更新</color>";

						dark_item_3_name.text = "元素的果实";
						dark_item_3_info.text = "当老板被移走时\n<color=#5CCC30>自动能力点上升</color>";
						dark_item_4_name.text = "黑暗之环";
						dark_item_4_info.text = "攻击力 <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "凤凰羽毛";
						dark_item_5_info.text = "体力 <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "超越之盾";
						dark_item_6_info.text = "体力 <color=#5CCC30>+ 1500%</color>\n防御力 <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "龙之爪";
						dark_item_7_info.text = "攻击力 <color=#5CCC30>+ 1500%</color>\n致命伤害 <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "一个黑暗的口袋";
						dark_item_8_info.text = "金奖金 <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "另一维度的石头";
						dark_item_9_info.text = "武器使用等级限制\n减少30％";
						dark_item_10_name.text = "宠物闪电的配件";
						dark_item_10_info.text = "连续攻击两次";
						dark_item_11_name.text = "愈合头盔";
						dark_item_11_info.text = "额外恢复10％，持续3秒";

						dark_item_12_name.text = "暗影斗篷";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> 增加盔甲 (最大:90％)";
						dark_item_13_name.text = "召唤师的书";
						dark_item_13_info.text = "召唤兽 <color=#5CCC30>攻击力 X2</color>";
						dark_item_14_name.text = "未知的项链";
						dark_item_14_info.text = "轮回时的技能加值<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "恶魔的腰带";
						dark_item_15_info.text = "攻击力 <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> 攻击力增加";
				} else if (language == "POL") {
						dark_no_500_text.text = "Będziesz musiał wykonać krok 500, aby uzyskać więcej artefaktów.";
						dark_text_2.text = "Nie ma teraz mrocznego kupca w mieście!";

						dark_item_1_name.text = "mały smok";
						dark_item_1_info.text = "Nowe zwierzątko.\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Dusza w mieczu";
						dark_item_2_info.text = "Kiedy boss zostanie usunięty,\n<color=#5CCC30>Automatyczne odnawianie broni</color>";

						dark_item_3_name.text = "Owoc z drzewa żywiołowego";
						dark_item_3_info.text = "Kiedy boss zostanie usunięty,\n<color=#5CCC30>Automatyczny wzrost umiejętności</color>";
						dark_item_4_name.text = "Pierścień Ciemności";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Feniks pióro";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Transcendentna Tarcza";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nobrona <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Dragon's Claw";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nKrytyczne Obrażenia <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Kieszeń ciemności";
						dark_item_8_info.text = "Złoty premia <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Kamień innego wymiaru";
						dark_item_9_info.text = "Limit poziomu broni zmniejszony o 30%";
						dark_item_10_name.text = "Akcesoria Nero";
						dark_item_10_info.text = "Ataki dwa razy z rzędu";
						dark_item_11_name.text = "Pudy's Helm";
						dark_item_11_info.text = "10% dodatkowego odzyskiwania przez 3 sekundy";

						dark_item_12_name.text = "Shadow Cloak";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Zwiększona obrona (maks:90%)";
						dark_item_13_name.text = "Księga Przywoływacza";
						dark_item_13_info.text = "Przywołaj <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Nieznany naszyjnik";
						dark_item_14_info.text = "Premia za zdolność do reinkarnacji<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Diabelski Pas";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> Wzrost ATK";
				} else if (language == "ITA") {
						dark_no_500_text.text = "Dovrai completare la fase 500 per ottenere più artefatti.";
						dark_text_2.text = "Non c'è mercante oscuro in città ora!";

						dark_item_1_name.text = "Drago bambino";
						dark_item_1_info.text = "Nuovo animale domestico\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Un'anima nella spada";
						dark_item_2_info.text = "Quando il boss viene rimosso,\n<color=#5CCC30>Rinnovo automatico delle armi</color>";

						dark_item_3_name.text = "Fruit of the Tree Elemental";
						dark_item_3_info.text = "Quando il boss viene rimosso,\n<color=#5CCC30>Aumento automatico delle abilità</color>";
						dark_item_4_name.text = "Anello delle tenebre";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Piuma di Phoenix";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Scudo Trascendente";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\ndifesa <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Dragon's Claw";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nDanno critico <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Una tasca di buio";
						dark_item_8_info.text = "Bonus d'oro <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Pietra un dimensione";
						dark_item_9_info.text = "Limite di livello delle armi ridotto del 30%";
						dark_item_10_name.text = "Gli accessori di Nero";
						dark_item_10_info.text = "Attacca due volte di seguito";
						dark_item_11_name.text = "Elmo di Pudy";
						dark_item_11_info.text = "10% di recupero aggiuntivo per 3 secondi";

						dark_item_12_name.text = "Mantello dell'Ombra";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Difesa aumentata (Max:90%)";
						dark_item_13_name.text = "Summoner libro";
						dark_item_13_info.text = "Evocare <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Collana sconosciuta";
						dark_item_14_info.text = "Bonus di abilità alla reincarnazione<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Cintura del diavolo";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> Aumento di ATK";
				} else if (language == "FRA") {
						dark_no_500_text.text = "Vous devrez compléter l'étape 500 pour obtenir plus d'artefacts.";
						dark_text_2.text = "Il n'y a pas de Marchand Obscurité en ville maintenant!";

						dark_item_1_name.text = "Bébé dragon";
						dark_item_1_info.text = "Nouvel animal de compagnie\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Une âme dans l'épée";
						dark_item_2_info.text = "Quand le boss est enlevé,\n<color=#5CCC30>Renouvellement automatique de l'arme</color>";

						dark_item_3_name.text = "Fruit de l'arbre élémentaire";
						dark_item_3_info.text = "Quand le boss est enlevé,\n<color=#5CCC30>Augmentation automatique de l'état</color>";
						dark_item_4_name.text = "Anneau des ténèbres";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Plume de phénix";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Bouclier transcendant";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nla défense <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Griffe de dragon";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nDommages critiques <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Une poche d'obscurité";
						dark_item_8_info.text = "Bonus d'or <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Pierre d'une dimension";
						dark_item_9_info.text = "Limite de niveau d'arme réduite de 30%";
						dark_item_10_name.text = "Les accessoires de Nero";
						dark_item_10_info.text = "Attaques deux fois de suite";
						dark_item_11_name.text = "Heaume de Pudy";
						dark_item_11_info.text = "10% de récupération supplémentaire pendant 3 secondes";

						dark_item_12_name.text = "Cape d'ombre";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Défense accrue (Max:90%)";
						dark_item_13_name.text = "Livre d'invocateur";
						dark_item_13_info.text = "Invoquer monstre <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Collier inconnu";
						dark_item_14_info.text = "Bonus de capacité à la réincarnation<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Ceinture du diable";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK hausse";
				} else if (language == "GER") {
						dark_no_500_text.text = "Sie müssen Schritt 500 ausführen, um weitere Artefakte zu erhalten.";
						dark_text_2.text = "Es gibt jetzt keinen dunklen Händler in der Stadt!";

						dark_item_1_name.text = "Baby Drache";
						dark_item_1_info.text = "Neues Haustier\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Eine Seele im Schwert";
						dark_item_2_info.text = "Wenn der Boss entfernt wird,\n<color=#5CCC30>Automatische Erneuerung der Waffe</color>";

						dark_item_3_name.text = "Frucht des Baum-Elementars";
						dark_item_3_info.text = "Wenn der Boss entfernt wird,\n<color=#5CCC30>Automatische Statuserhöhung</color>";
						dark_item_4_name.text = "Ring der Dunkelheit";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Phoenix-Feder";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Transzendenter Schild";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nVerteidigung <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Drachenklaue";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nKritischer Schaden <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Tasche der Dunkelheit";
						dark_item_8_info.text = "Goldbonus <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Stein einer Dimension";
						dark_item_9_info.text = "Waffenlimit um 30% reduziert";
						dark_item_10_name.text = "Neros Zubehör";
						dark_item_10_info.text = "Angriffe zweimal hintereinander";
						dark_item_11_name.text = "Pudys Helm";
						dark_item_11_info.text = "10% zusätzliche Erholung für 3 Sekunden";

						dark_item_12_name.text = "Schattenumhang";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Erhöhte Verteidigung (Max:90%)";
						dark_item_13_name.text = "Beschwörerbuch";
						dark_item_13_info.text = "beschwöre Monster <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Unbekannte Halskette";
						dark_item_14_info.text = "Fähigkeitsbonus bei Reinkarnation<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Teufelsgürtel";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK erhöhen";
				} else if (language == "POR") {
						dark_no_500_text.text = "Você precisará concluir a etapa 500 para obter mais artefatos.";
						dark_text_2.text = "Não há nenhum comerciante escuro na cidade agora!";

						dark_item_1_name.text = "Dragão bebê";
						dark_item_1_info.text = "Novo animal de estimação\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Uma alma na espada";
						dark_item_2_info.text = "Quando o chefe é removido,\n<color=#5CCC30>Renovação automática de armas</color>";

						dark_item_3_name.text = "Fruto do Elemental da Árvore";
						dark_item_3_info.text = "Quando o chefe é removido,\n<color=#5CCC30>Aumento automático de estado</color>";
						dark_item_4_name.text = "Anel das Trevas";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Pena de fênix";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Escudo Transcendente";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\ndefesa <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Garra do Dragão";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nDano Crítico <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "bolsão de escuridão";
						dark_item_8_info.text = "Bônus de ouro <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Pedra de dimensão";
						dark_item_9_info.text = "Limite de nível de arma reduzido em 30%";
						dark_item_10_name.text = "Acessórios da Nero";
						dark_item_10_info.text = "Ataca duas vezes seguidas";
						dark_item_11_name.text = "Pudy Helm";
						dark_item_11_info.text = "10% de recuperação adicional por 3 segundos";

						dark_item_12_name.text = "Manto de Sombra";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Defesa aumentada (Máx:90%)";
						dark_item_13_name.text = "Livro do Invocador";
						dark_item_13_info.text = "convocar monstro <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Colar Desconhecido";
						dark_item_14_info.text = "Bônus de habilidade na reencarnação<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Cinto do Diabo";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> Ascensão ATK";
				} else if (language == "IND") {
						dark_no_500_text.text = "Anda harus menyelesaikan langkah 500 untuk mendapatkan lebih banyak artefak.";
						dark_text_2.text = "Tidak ada pedagang gelap di kota sekarang!";

						dark_item_1_name.text = "Baby dragon";
						dark_item_1_info.text = "Hewan peliharaan baru\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Jiwa di pedang";
						dark_item_2_info.text = "Ketika bos dihapus,\n<color=#5CCC30>Pembaruan otomatis Senjata</color>";

						dark_item_3_name.text = "Buah dari Elemental Pohon";
						dark_item_3_info.text = "Ketika bos dihapus,\n<color=#5CCC30>Peningkatan status otomatis</color>";
						dark_item_4_name.text = "Ring of Darkness";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Bulu Phoenix";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Perisai Transendental";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\npertahanan <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Cakar Naga";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nKerusakan Kritis <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "kantong kegelapan";
						dark_item_8_info.text = "Bonus emas <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Batu dimensi lain";
						dark_item_9_info.text = "Batas level senjata dikurangi hingga 30%";
						dark_item_10_name.text = "Aksesoris Nero";
						dark_item_10_info.text = "Serangan dua kali berturut-turut";
						dark_item_11_name.text = "Helm Pudy";
						dark_item_11_info.text = "10% pemulihan tambahan selama 3 detik";

						dark_item_12_name.text = "Bayangan Jubah";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Peningkatan pertahanan (Max:90%)";
						dark_item_13_name.text = "Buku Summoner";
						dark_item_13_info.text = "memanggil monster <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Kalung Tidak Dikenal";
						dark_item_14_info.text = "Bonus kemampuan di reinkarnasi<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Sabuk Iblis";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK meningkat";
				} else if (language == "SPA") {
						dark_no_500_text.text = "Deberá completar el paso 500 para obtener más artefactos.";
						dark_text_2.text = "¡No hay ningún comerciante oscuro en la ciudad ahora!";

						dark_item_1_name.text = "Bebé dragón";
						dark_item_1_info.text = "Nuevas mascotas\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Un alma en la espada";
						dark_item_2_info.text = "Cuando el jefe es eliminado,\n<color=#5CCC30>Renovación automática de armas</color>";

						dark_item_3_name.text = "Fruto del árbol Elemental";
						dark_item_3_info.text = "Cuando el jefe es eliminado,\n<color=#5CCC30>Aumento automático de la habilidad</color>";
						dark_item_4_name.text = "Anillo de la Oscuridad";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Pluma de Phoenix";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Escudo trascendente";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\ndefensa <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Garra del dragón";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nDaño Crítico <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Un bolsillo de oscuridad";
						dark_item_8_info.text = "Bono Oro <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Piedra de dimensión";
						dark_item_9_info.text = "Límite de nivel de arma reducido en 30%";
						dark_item_10_name.text = "Accesorios de Nero";
						dark_item_10_info.text = "Dos ataques consecutivos";
						dark_item_11_name.text = "Yelmo de Pudy";
						dark_item_11_info.text = "10% de recuperación adicional durante 3 segundos";

						dark_item_12_name.text = "Sombra Capa";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Armadura incrementada (Máx:90%)";
						dark_item_13_name.text = "Libro del Invocador";
						dark_item_13_info.text = "convocar monstruo <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Collar desconocido";
						dark_item_14_info.text = "Aumenta la habilidad cuando la reencarnación<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Cinturón del diablo";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK subida";
				} else if (language == "TUR") {
						dark_no_500_text.text = "Daha fazla eser almak için adım 500'ü tamamlamanız gerekecektir.";
						dark_text_2.text = "Kasabada hiç karanlık tüccar yok!";

						dark_item_1_name.text = "Bebek ejderha";
						dark_item_1_info.text = "Yeni evcil hayvan\nATK : <color=#5CCC30>300%/3s</color>";
						dark_item_2_name.text = "Kılıçta bir ruh";
						dark_item_2_info.text = "Patron kaldırıldığında,\n<color=#5CCC30>Silah otomatik yenileme</color>";

						dark_item_3_name.text = "Elemental ağacın meyvesi";
						dark_item_3_info.text = "Patron kaldırıldığında,\n<color=#5CCC30>Otomatik yeteneği artar</color>";
						dark_item_4_name.text = "Karanlığın Yüzüğü";
						dark_item_4_info.text = "ATK <color=#5CCC30>+ 2000%</color>";
						dark_item_5_name.text = "Anka kuşu tüyü";
						dark_item_5_info.text = "HP <color=#5CCC30>+ 2000%</color>";
						dark_item_6_name.text = "Transcendence Kalkanı";
						dark_item_6_info.text = "HP <color=#5CCC30>+ 1500%</color>\nSavunma <color=#5CCC30>+ 20%</color>";

						dark_item_7_name.text = "Ejderhanın Pençesi";
						dark_item_7_info.text = "ATK <color=#5CCC30>+ 1500%</color>\nKritik Hasar <color=#5CCC30>+ 300%</color>";
						dark_item_8_name.text = "Karanlık bir cep";
						dark_item_8_info.text = "Altın bonus <color=#5CCC30>+ 2000%</color>";
						dark_item_9_name.text = "Bilinmeyen taş";
						dark_item_9_info.text = "Silah Aşınma Seviyesi% 30 Daha Az";
						dark_item_10_name.text = "Nero aksesuarları";
						dark_item_10_info.text = "İki ardışık saldırı";
						dark_item_11_name.text = "Pudy'nin Helm";
						dark_item_11_info.text = "3 saniye için% 10 ek kurtarma";

						dark_item_12_name.text = "Gölge Pelerini";
						dark_item_12_info.text = "<color=#5CCC30>Combo + 0.1%</color> Artan zırh (Maks:90%)";
						dark_item_13_name.text = "Summoner's Book";
						dark_item_13_info.text = "canavarı çağırmak <color=#5CCC30>ATK X2</color>";
						dark_item_14_name.text = "Bilinmeyen Kolye";
						dark_item_14_info.text = "Reenkarnasyon sırasında yeteneği arttırmak<color=#5CCC30> X2</color>";
						dark_item_15_name.text = "Şeytan kuşağı";
						dark_item_15_info.text = "ATK <color=#5CCC30>+ 1000%</color>\n<color=#5CCC30>Combo + 1%</color> ATK artışı";
				}

				// Item 1's button label is not set in this method. Whatever it already holds is
				// copied to the other fourteen buttons, so changing that one label changes all of
				// them.
				dark_item_2_btn.text = dark_item_1_btn.text;
				dark_item_3_btn.text = dark_item_1_btn.text;
				dark_item_4_btn.text = dark_item_1_btn.text;
				dark_item_5_btn.text = dark_item_1_btn.text;
				dark_item_6_btn.text = dark_item_1_btn.text;
				dark_item_7_btn.text = dark_item_1_btn.text;
				dark_item_8_btn.text = dark_item_1_btn.text;
				dark_item_9_btn.text = dark_item_1_btn.text;
				dark_item_10_btn.text = dark_item_1_btn.text;
				dark_item_11_btn.text = dark_item_1_btn.text;
				dark_item_12_btn.text = dark_item_1_btn.text;
				dark_item_13_btn.text = dark_item_1_btn.text;
				dark_item_14_btn.text = dark_item_1_btn.text;
				dark_item_15_btn.text = dark_item_1_btn.text;
		}

		/// <summary>
		/// Picks the header for the current state: the second text while the no-item popup is
		/// showing, the first otherwise. dark_shop_set calls it after possibly hiding that popup.
		/// </summary>
		void top_text_chk()
		{
				// activeSelf reads the object's own flag, so the choice follows the popup's state
				// even if a parent is inactive.
				if (dark_no_pop_obj.activeSelf) {
						dark_text_1_obj.SetActive (false);
						dark_text_2_obj.SetActive (true);
				} else {
						dark_text_1_obj.SetActive (true);
						dark_text_2_obj.SetActive (false);
				}
		}

		/// <summary>
		/// Plays the pickup effect by stepping through the sprite array one frame every 0.03
		/// seconds, then hides the image. The array must hold at least one sprite, because index 0
		/// is read before any length check.
		/// </summary>
		IEnumerator get_effect_start()
		{

				// Only y is changed, to -360, which matches the owned list's top slot; x and z are
				// kept.
				get_effect_obj.transform.localPosition = new Vector3 (get_effect_obj.transform.localPosition.x, -360f, get_effect_obj.transform.localPosition.z);

				// Frame index into the sprite array, starting from the first sprite.
				int while_int = 0;

				// Made fully opaque at the start, because the previous run left it transparent.
				treasure_get_effect_image.color = new Color (1f, 1f, 1f, 1f);

				while (true) {
						// Sets the current frame before the index advances.
						treasure_get_effect_image.sprite = treasure_get_effect_sprite_script.sprite_img [while_int];
						while_int++;
						// Checked right after the increment, so every sprite index is assigned
						// exactly once. With ten sprites there are nine waits of 0.03 s, about
						// 0.27 s, and the image turns transparent as soon as the last sprite is
						// assigned, with no further wait.
						if (while_int == treasure_get_effect_sprite_script.sprite_img.Length) {
								treasure_get_effect_image.color = new Color (1f, 1f, 1f, 0f);
								break;
						}
						// The cached wait from Start, shared by every run of this coroutine.
						yield return wait_effect_delay;
				}
		}

		/// <summary>
		/// Price labels for the fifteen rows, written by dark_dice_view when an item is offered.
		/// </summary>
		public Text dark_cost_1_text;
		public Text dark_cost_2_text;
		public Text dark_cost_3_text;
		public Text dark_cost_4_text;
		public Text dark_cost_5_text;
		public Text dark_cost_6_text;
		public Text dark_cost_7_text;
		public Text dark_cost_8_text;
		public Text dark_cost_9_text;
		public Text dark_cost_10_text;

		public Text dark_cost_11_text;
		public Text dark_cost_12_text;
		public Text dark_cost_13_text;
		public Text dark_cost_14_text;
		public Text dark_cost_15_text;

		/// <summary>
		/// The shop object. dark_dice_set hides it when the pool is empty, and dark_shop_set parks
		/// all rows while it is inactive.
		/// </summary>
		public GameObject dark_cat_obj;

		/// <summary>
		/// Row y for the owned list in dark_shop_set, -(360 + 115 * i).
		/// </summary>
		private int dark_get_y_pos;
		/// <summary>
		/// Current letter being placed by the owned-list loop.
		/// </summary>
		private string dark_get_what;
		/// <summary>
		/// A float, so the percentage division in dark_shop_set uses floating-point math.
		/// </summary>
		private float get_dark;
		private float collect_p_float;

		/// <summary>
		/// The letters shown in the first and second offer slots.
		/// </summary>
		string dark_sell_1_string;
		string dark_sell_2_string;

		/// <summary>
		/// Random pool index used for each offer pick.
		/// </summary>
		private int ran_dark_num;
		/// <summary>
		/// The 0 to 3 roll that decides between two offers (on 0) and one.
		/// </summary>
		private int dark_view_1_or_2;

		/// <summary>
		/// True when nothing remains to sell. It is static and written only by dark_dice_set in
		/// this class.
		/// </summary>
		public static bool dark_cat_hide_bool;

		/// <summary>
		/// y used by dark_dice_view: -65 for the first slot, -175 for the second.
		/// </summary>
		private int dark_dice_y_pos;

		/// <summary>
		/// Purchase confirmation popup, opened by dark_buy and closed by dark_item_buy or
		/// gem_no_pop_close.
		/// </summary>
		public GameObject dark_buy_pop;
		/// <summary>
		/// Popup shown when gem_total is below the price.
		/// </summary>
		public GameObject gem_no_pop;


		/// <summary>
		/// Icon in the confirmation popup, taken from buy_icon_sprite_script at index num.
		/// </summary>
		public Image buy_icon_Image;
		public sprite_script buy_icon_sprite_script;

		/// <summary>
		/// Price carried from dark_buy to dark_item_buy. It keeps its last value until the next
		/// valid dark_buy call.
		/// </summary>
		private int dark_cost;
		/// <summary>
		/// The item number from 1 to 15 carried from dark_buy to dark_item_buy. It starts at 0,
		/// which matches no branch.
		/// </summary>
		private int select_dark_item_num;

		/// <summary>
		/// Localized name, description and button label for each row. dark_buy copies the name and
		/// description into the popup.
		/// </summary>
		public Text dark_item_1_name;
		public Text dark_item_1_info;
		/// <summary>
		/// Button label. Labels 2 to 15 are overwritten with this one's text.
		/// </summary>
		public Text dark_item_1_btn;

		public Text dark_item_2_name;
		public Text dark_item_2_info;
		public Text dark_item_2_btn;

		public Text dark_item_3_name;
		public Text dark_item_3_info;
		public Text dark_item_3_btn;
		public Text dark_item_4_name;
		public Text dark_item_4_info;
		public Text dark_item_4_btn;
		public Text dark_item_5_name;
		public Text dark_item_5_info;
		public Text dark_item_5_btn;
		public Text dark_item_6_name;
		public Text dark_item_6_info;
		public Text dark_item_6_btn;

		public Text dark_item_7_name;
		public Text dark_item_7_info;
		public Text dark_item_7_btn;
		public Text dark_item_8_name;
		public Text dark_item_8_info;
		public Text dark_item_8_btn;
		public Text dark_item_9_name;
		public Text dark_item_9_info;
		public Text dark_item_9_btn;
		public Text dark_item_10_name;
		public Text dark_item_10_info;
		public Text dark_item_10_btn;
		public Text dark_item_11_name;
		public Text dark_item_11_info;
		public Text dark_item_11_btn;

		public Text dark_item_12_name;
		public Text dark_item_12_info;
		public Text dark_item_12_btn;
		public Text dark_item_13_name;
		public Text dark_item_13_info;
		public Text dark_item_13_btn;
		public Text dark_item_14_name;
		public Text dark_item_14_info;
		public Text dark_item_14_btn;
		public Text dark_item_15_name;
		public Text dark_item_15_info;
		public Text dark_item_15_btn;

		/// <summary>
		/// Price shown in the confirmation popup.
		/// </summary>
		public Text dark_cost_text;

		/// <summary>
		/// Name and description shown in the confirmation popup.
		/// </summary>
		public Text select_name;
		public Text select_info;

		/// <summary>
		/// Two alternative headers; top_text_chk keeps exactly one of them active.
		/// </summary>
		public GameObject dark_text_1_obj;
		public Text dark_text_2;
		public GameObject dark_text_2_obj;

		/// <summary>
		/// Popup hidden by dark_shop_set once anything is owned. Its state also drives the header
		/// choice.
		/// </summary>
		public GameObject dark_no_pop_obj;

		/// <summary>
		/// Notice shown when every early item is owned but the 500 threshold is not reached.
		/// </summary>
		public Text dark_no_500_text;
		public GameObject dark_no_500_text_obj;

		/// <summary>
		/// Image that the pickup coroutine animates and then fades to transparent.
		/// </summary>
		public Image treasure_get_effect_image;
		public sprite_script treasure_get_effect_sprite_script;
		/// <summary>
		/// Object that the coroutine moves to y = -360 before the animation.
		/// </summary>
		public GameObject get_effect_obj;
}
