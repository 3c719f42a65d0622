using UnityEngine;
using UnityEngine.UI;

public class command_script : MonoBehaviour {

	public static int ran_command; // 커멘드 타입

	public GameObject command_1; // 커멘드 프리팹 1
	public Image command_1_Image; // 커멘드 프리팹 1 이미지

	public sprite_script command_1_sprite_script; // 커맨드 이미지들

	public CircleCollider2D  command_1_CircleCollider2D; // 커멘드 1 컬리더

	public GameObject command_2; // 커멘드 프리팹 2
	public Image command_2_Image; // 커멘드 프리팹 2 이미지

	public sprite_script command_2_sprite_script; // 커맨드 이미지들

	public CircleCollider2D  command_2_CircleCollider2D; // 커멘드 2 컬리더


	public GameObject  btn_left_obj; // 커멘드 버튼 프리팹 1
	public Image  btn_left_Image; // 커멘드 버튼 프리팹 1 이미지

	public sprite_script  btn_left_sprite_script; // 커맨드 버튼 이미지들


	public Image  btn_right_Image; // 커멘드 버튼 프리팹 2 이미지

	public sprite_script  btn_right_sprite_script; // 커맨드 버튼 이미지들


	public GameObject command_last_1;
	public GameObject command_last_2;

	public int command_num;

	int ran_set_command;
	int ran_command_easy;



	void Start () {
		ran_set();	
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.name == "command_now"){ // 커멘드 활성화
			if(ran_set_command == 3){
				game_manager.command_now_num = 2;
				btn_left_Image.sprite = btn_left_sprite_script.sprite_img[1];
				btn_right_Image.sprite = btn_right_sprite_script.sprite_img[1];
			}else{
				btn_left_Image.sprite = btn_left_sprite_script.sprite_img[0];
				btn_right_Image.sprite = btn_right_sprite_script.sprite_img[0];
			}

			if(ran_set_command == 1){ // 왼쪽
				game_manager.command_now_num = 0;
			}
				
				
			if(ran_set_command == 2){ // 오른쪽
				game_manager.command_now_num = 1;
			}


			// This check runs last, so its button sprites replace the ones set above.
			if(command_1_Image.sprite == command_1_sprite_script.sprite_img[2] && command_2_Image.sprite == command_2_sprite_script.sprite_img[2]){
				game_manager.command_now_num = 2;
				btn_left_Image.sprite = btn_left_sprite_script.sprite_img[1];
				btn_right_Image.sprite = btn_right_sprite_script.sprite_img[1];
			}else{
				btn_left_Image.sprite = btn_left_sprite_script.sprite_img[0];
				btn_right_Image.sprite = btn_right_sprite_script.sprite_img[0];
			}
		}
		if (col.gameObject.name == "command_re"){ // 커멘드 위치 재배치
			if(battle_ui_script.fever_bool){
				command_1_Image.sprite = command_1_sprite_script.sprite_img[2];
				command_2_Image.sprite = command_2_sprite_script.sprite_img[2];
				// Fever leaves ran_command as it was, so the repeat rule picks up from the last
				// drawn value once fever ends.
				ran_set_command = 3;
			}else{
				ran_set();
			}

			// Each prompt is placed 74 units past its queue's last prompt, prompt 1 to the right
			// and prompt 2 to the left.
			command_1.transform.localPosition = new Vector3 (command_last_1.transform.localPosition.x + 74f, 0f, 0f);
			command_2.transform.localPosition = new Vector3 (command_last_2.transform.localPosition.x - 74f, 0f, 0f);
		}

	}

	public void ran_set(){
		if(game_manager.stage_sub_num == 5){ // 5스테이지 예외처리
			ran_command_easy = Random.Range(0, 2);
			if(ran_command_easy == 0){
				if(ran_command == 0){
					ran_command = 1;
				}else{
					ran_command = 0;
				}
			}else{
				ran_command = Random.Range(0, 2);
			}
		}else{ 
			// Random.Range with ints excludes the max, so (0, 3) gives 0 to 2. ran_command is
			// static, so it is shared by every prompt and keeps the last value any of them drew.
			// Below 100 combo it is kept 2 times in 3 and redrawn otherwise, so a repeat comes 5
			// times in 6.
			if (game_manager.combo_count < 100) { // 콤보 인원이 100명 미만일 때
				ran_command_easy = Random.Range (0, 3);  // 3분의 1 확률로 같은 커멘드가 2개 나오도록 설정
				if (ran_command_easy == 0) {
					ran_command = Random.Range (0, 2);
				}
			} else if(game_manager.combo_count > 250){ // 콤보 인원이 2백 50명 초과일 때
				// Half the time the last value is flipped, otherwise it is drawn at random, so a
				// repeat comes only 1 time in 4. Stage 5 uses the same rule at any combo. Between
				// 100 and 250 a repeat comes 1 time in 2.
				ran_command_easy = Random.Range (0, 2);
				if (ran_command_easy == 0) { // 2분의 1 확률로 같은 커멘드가 2개 이상 나오지 않도록 설정
					if (ran_command == 0) {
						ran_command = 1;
					} else {
						ran_command = 0;
					}
				} else {
					ran_command = Random.Range (0, 2);
				}
			}else{
				ran_command = Random.Range (0, 2);  // 랜덤 커멘드 설정
			}
		}


		// 0 lights the prompt 1 sprite and gives state 1, which is left. 1 lights prompt 2 and
		// gives state 2, which is right.
		if(ran_command == 0){
			
			command_1_Image.sprite = command_1_sprite_script.sprite_img[1];
			command_2_Image.sprite = command_2_sprite_script.sprite_img[0];
			ran_set_command = 1;
		}else{
			command_1_Image.sprite = command_1_sprite_script.sprite_img[0];
			command_2_Image.sprite = command_2_sprite_script.sprite_img[1];
			ran_set_command = 2;
		}


	}
}
