/*
 * Plays the short story scenes after stages 399 and 400, and drives the intro fight and a
 * darkening effect used on revival. When a stage is cleared, event_chk checks whether that stage's
 * scene is still unseen. If so, event_start stops the party and the summon, and event_line_start
 * runs the coroutine for the current line number. Each line coroutine opens one speech bubble,
 * fills in the speaker name and the text for text_script.language_string, resets that side's
 * typewriter, waits, and then shows the next button. Each click on that button advances event_num
 * until event_last_num is passed; then the stage is recorded and play resumes. The intro steps
 * share game_manager.intro_chk and static flags with battle_ui_script and monster_script, and they
 * run in a fixed order: step 1, then step 2, then either the end of the prompt or the hero's fall.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class event_script : MonoBehaviour
{
    IEnumerator stage_399_ares_event_9()
    {
        npc_npc_script.npc_ares_obj_go_right_and_hide();
        player_spine_obj.transform.localScale = new Vector3(player_spine_obj.transform.localScale.x * -1,player_spine_obj.transform.localScale.y, player_spine_obj.transform.localScale.z);



        // pop_left_on also hides the right bubble, so only one speaker is shown at a time.
        pop_left_on();

         // Sets the left bubble's x to 0 in its parent's space. Later lines that only open the
         // bubble keep this position, because nothing else in this class moves it.
         pop_left_pos_x_center();

        // The player's lines are opaque white and robin's lines use a (0.5, 1, 1) tint. Both
        // speakers share the left text, so every left line sets its own colour; otherwise it would
        // inherit the colour of the previous speaker.
        event_text_left.GetComponent<Text>().color =new Color(1f, 1f, 1f, 1f); ;

        // name_string_set stores the display name in text_manager_text_script.name_string, which
        // the next line reads. The two calls must stay in this order, or the label would show the
        // previous speaker's name.
        text_manager_text_script.name_string_set("player");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_2_play();
        // The language checks are separate ifs, not an else chain. If language_string matches none
        // of them, the text is not assigned and the bubble keeps whatever the left text last held.
        if (text_script.language_string == "KOREA")
            event_text_left.text = "...아레스와 싸움이야!\n모두 준비됐지!?  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "Now it's a fight with Ares! All ready !?  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "今アレスとの戦闘だ！\nすべて用意！  ";        
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Теперь ты должен сразиться с Арес! Вы готовы?!  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "在必須與阿瑞斯戰鬥！\n你準備好了嗎？！  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "在必须与阿瑞斯战斗！\n你准备好了吗？！  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Musisz teraz walczyć z Ares! Czy jesteś gotowy?!  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Ora devi combattere Ares! Sei pronto?!  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Maintenant vous devez vous battre contre Ares! Êtes-vous prêt?!  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Jetzt musst du gegen Ares kämpfen! Bist du bereit?  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Agora você tem que lutar contra Ares! Você está pronto?  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Sekarang kamu harus melawan Ares! Apakah kamu sudah siap?  ";        
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "¡Ahora tienes que luchar contra Ares! ¿Estás listo?  ";
        if (text_script.language_string == "TURKEY")
            event_text_left.text = "Şimdi Ares ile savaşmalısın! Hazır mısın?  "; 
        if (text_script.language_string == "EGYPT")  
            event_text_left.text = "EGY";                                                                           
        // The left typewriter is reset after the text is assigned, so it works from the new line
        // rather than the old one.
        left_TW_MultiStrings_All.string_reset();
        // The half-second wait_talk_delay comes before the button appears, so a line cannot be
        // skipped the moment it starts.
        yield return wait_talk_delay;

        // Showing the button is what lets event_next_btn_click act; until then, its activeSelf
        // check ignores clicks.
        event_next_btn_open();

    }


    IEnumerator stage_399_ares_event_10()
    {
        pop_left_on();
        // Robin's tint is set again because the player's line before it switched the left text to
        // white.
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_3_play();
        event_text_left.text = "..........  ";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;
        event_next_btn_open();

    }


    /// <summary>
    /// Last line of the stage 399 scene (event_last_num is 11), so the click after it ends the
    /// scene rather than starting another line.
    /// </summary>
    IEnumerator stage_399_ares_event_11()
    {
        pop_left_on();
        pop_left_pos_x_center();

        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_1_play();

        if (text_script.language_string == "KOREA") 
            event_text_left.text = ".....그래! 가자!!  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "... Let's go!  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "....さあ行こう！  ";       
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "... Пойдем!  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "...走吧！  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "...走吧！  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "... Chodźmy!  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "... Andiamo!  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "... Allons-y!  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "... Lass uns gehen!  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "... Vamos!  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "... ayo pergi  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "... ¡Vamos!  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "... hadi gidelim!  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;
        event_next_btn_open();
        player_spine_obj.transform.localScale = new Vector3(player_spine_obj.transform.localScale.x * -1, player_spine_obj.transform.localScale.y, player_spine_obj.transform.localScale.z);

    }




    /// <summary>
    /// First line of the stage 400 scene, spoken by the player. The bubble and the name label
    /// appear at once; the sound and the text follow after the one-second wait_talk_delay_2.
    /// </summary>
    IEnumerator stage_400_ares_event_1()
    {
        // Stops the player's animations and the walk to the right again. player_go_right_bool is a
        // static on player_act, so it is cleared through the type, not the instance.
        player_spine_player_act.all_idle();
        player_act.player_go_right_bool = false;
        pop_left_on();

        pop_left_pos_x_center();

        text_manager_text_script.name_string_set("player");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        // White is set here because the left text may still carry robin's tint from an earlier
        // scene.
        event_text_left.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f); ;

         

        // This is the one-second pause used before a scene's first spoken line.
        yield return wait_talk_delay_2;
        
        sound_script.sound_singleton.talk_1_play();
        if (text_script.language_string == "KOREA")
            event_text_left.text = "!! 우리가 해냈어!!!  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "We did it!!!  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "私たちはそれをやった！  ";       
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Мы сделали это !!!  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "我們做到了！  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "我们做到了！  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Zrobiliśmy to !!!  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "L'abbiamo fatto !!!  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Nous l'avons fait !!!  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Wir haben es gemacht !!!  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Nós fizemos isso !!!  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Kami menang !!  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "¡Lo hicimos!  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Kazandık!  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        // The reset comes after the text has been chosen, as on every line.
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;
        event_next_btn_open();
    }


    IEnumerator stage_400_ares_event_2()
    {
        monster_monster_script.devil_groggy();
        monster_monster_script.lilith_pos_x_left();
        pop_right_on();
        text_manager_text_script.name_string_set("ares");
        // The right bubble has its own name label. This class never sets the colour of the right
        // text.
        event_text_right_name_text.text = text_manager_text_script.name_string;


        // The same one-second pause as the scene's first line is used here, before Ares's first
        // words.
        yield return wait_talk_delay_2;

        sound_script.sound_singleton.talk_1_play();

        if (text_script.language_string == "KOREA")
            event_text_right.text = "크윽..!!  ";
        if (text_script.language_string == "ENGLISH")
            event_text_right.text = "Ahh...!!!  ";
        if (text_script.language_string == "JAPAN")
            event_text_right.text = "あああ!!  ";
		if (text_script.language_string == "RUSIA")
			event_text_right.text = "Ах!! ... ";        
		if (text_script.language_string == "TAIWAN")
			event_text_right.text = "啊!!...  ";
        if (text_script.language_string == "CHINA")
            event_text_right.text = "啊!!...  ";
        if (text_script.language_string == "POLAND")
            event_text_right.text = "Ahh...!!!!  ";
        if (text_script.language_string == "ITALY")
            event_text_right.text = "Ahh...!!!  ";
        if (text_script.language_string == "FRANCE")
			event_text_right.text = "Ahh...!!!  ";
		if (text_script.language_string == "GERMANY")
			event_text_right.text = "Ahh...!!!  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_right.text = "Ahh...!!!  ";
		if (text_script.language_string == "INDONESIA")
			event_text_right.text = "Ahh...!!!  ";
		if (text_script.language_string == "SPAIN")
			event_text_right.text = "Ahh...!!!  ";
		if (text_script.language_string == "TURKEY")
            event_text_right.text = "Ahh...!!!  ";
        if (text_script.language_string == "EGYPT")
            event_text_right.text = "آه ... آه !!!! لا ...";
        // Each bubble has its own TW_MultiStrings_All. The reset must be on the side whose text
        // just changed, here the right one.
        right_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }

    IEnumerator stage_400_ares_event_3()
    {
        pop_right_on();
        text_manager_text_script.name_string_set("ares");
        event_text_right_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_3_play();

        if (text_script.language_string == "KOREA")
            event_text_right.text = "나...나의 힘이...\n부족한 것인가...?  ";
        if (text_script.language_string == "ENGLISH")
            event_text_right.text = "My ... Is my strength lacking?  ";
        if (text_script.language_string == "JAPAN")
            event_text_right.text = "私...\n私の力が弱いのか？  ";       
		if (text_script.language_string == "RUSIA")
			event_text_right.text = "Моя ... Неужели моя сила слаба?  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_right.text = "我的......\n我的力量不強？  ";        
        if (text_script.language_string == "CHINA")
            event_text_right.text = "我的......\n我的力量不强？  ";
        if (text_script.language_string == "POLAND")
            event_text_right.text = "Moja ... moja siła nie jest mocna?  ";
        if (text_script.language_string == "ITALY")
            event_text_right.text = "Mio ... la mia forza non è forte?  ";
        if (text_script.language_string == "FRANCE")
			event_text_right.text = "... Ma force n'est pas forte?  ";
		if (text_script.language_string == "GERMANY")
			event_text_right.text = "... Ist meine Stärke nicht stark?  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_right.text = "... A minha força não é mais forte do que você? ...  ";
		if (text_script.language_string == "INDONESIA")
			event_text_right.text = "... Apakah kekuatan saya tidak lebih kuat dari Anda? ...  ";
		if (text_script.language_string == "SPAIN")
			event_text_right.text = "... ¿Mi fuerza no es más fuerte que tú? ...  ";
		if (text_script.language_string == "TURKEY")
            event_text_right.text = "... Benim gücüm senden daha güçlü değil mi? ...  ";
        if (text_script.language_string == "EGYPT")
            event_text_right.text = "EGY";
        right_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }



    IEnumerator stage_400_ares_event_4()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        sound_script.sound_singleton.talk_2_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = "아레스님...당신은\n우리보다 강합니다...  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "You are much stronger than we are ...  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "あなたは私たちよりも\n非常に強いです...  ";       
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Вы намного сильнее, чем мы ...  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "你比我們強得多...  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "你比我们强得多...  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Jesteś znacznie silniejszy niż my ...  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Sei molto più forte di noi ...  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Tu es beaucoup plus fort que nous ...  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Du bist viel stärker als wir ...  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Você é muito mais forte do que nós ...  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Anda jauh lebih kuat dari kita ...  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "Eres mucho más fuerte que nosotros ...  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Sen olduğumuzdan çok daha güçlüsün ...  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }

    IEnumerator stage_400_ares_event_5()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        sound_script.sound_singleton.talk_3_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = "하지만!!\n...진정한 강함이란!  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "But! The real strength is ...  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "しかし！\n真の強さとは...  ";        
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Но! Настоящая сила ...  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "但是！ 真正的力量是...  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "但是！ 真正的力量是...  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Ale! Prawdziwa siła to ...  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Ma! La vera forza è ...  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Mais! La vraie force est ...  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Aber! Die wahre Stärke ist ...  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Mas! A força real é ...  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Tapi! Kekuatan sebenarnya adalah ...  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "¡Pero! La verdadera fuerza es ...  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Ama! Gerçek güç ...  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }
    IEnumerator stage_400_ares_event_6()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        sound_script.sound_singleton.talk_2_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = "소중한 것을 지키고자 하는\n의지가 있을때 가능한 것입니다!  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "It is possible when there is a will to protect!  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "守ろうとする意志が\nあるとき可能となる！  ";
        if (text_script.language_string == "RUSIA")
            event_text_left.text = "Это возможно, когда есть желание защитить!  ";
    	if (text_script.language_string == "TAIWAN")
			event_text_left.text = "當有意願保護時，\n這是可能的！  ";       
		if (text_script.language_string == "CHINA")
			event_text_left.text = "当有意愿保护时，\n这是可能的！  ";        
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Jest to możliwe, gdy istnieje wola ochrony!  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "È possibile quando c'è una volontà da proteggere!  ";
        if (text_script.language_string == "FRANCE")
            event_text_left.text = "C'est possible quand il y a une volonté de protéger!  ";
        if (text_script.language_string == "GERMANY")
			event_text_left.text = "Wenn es einen Schutzwillen gibt, ist eine echte starke Macht möglich!  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Quando há vontade de proteger, a força real torna-se possível!  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Bila ada kemauan untuk melindungi, kekuatan sejati menjadi mungkin!  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "¡Cuando hay una voluntad de proteger, la fuerza real se vuelve posible!  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "Cuando hay una voluntad de proteger lo precioso, ¡la verdadera fuerza se hace posible! ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Değerli şeyi korumak için bir istek olduğunda, gerçek güç mümkün hale gelir!";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }


    IEnumerator stage_400_ares_event_7()
    {
        pop_right_on();
        text_manager_text_script.name_string_set("ares");
        event_text_right_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_1_play();
        event_text_right.text = "!!!.......  ";
        right_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }

    IEnumerator stage_400_ares_event_8()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
           sound_script.sound_singleton.talk_2_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = "당신이 모든것을 버렸을때...\n강해질 수 없는 것입니다...  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "When you throw away everything ... you can not be strong.  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "あなたがすべてをしまった\n時は.強くないのである。  ";       
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Когда вы выбрасываете все ... вы не можете быть сильным.  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "當你扔掉一切...\n...你不能堅強。  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "当你扔掉一切...\n...你不能坚强。  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Kiedy wyrzucasz wszystko ... nie możesz być silny.  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Quando butti via tutto ... non puoi essere forte.  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Quand vous avez abandonné tout votre coeur ... vous ne pouvez pas être fort.  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Wenn du dein ganzes Herz verlassen hast, kannst du nicht stark sein.  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Quando você abandonou todo seu coração ... você não pode ser forte.  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Bila Anda telah meninggalkan semua hati Anda ... Anda tidak bisa menjadi kuat.  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "Cuando has abandonado todo tu corazón ... no puedes ser fuerte.  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Bütün kalbinizden vazgeçeceğiniz zaman ... güçlü olamazsınız.  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }



    IEnumerator stage_400_ares_event_9()
    {
        npc_npc_script.boss_king_2_idle();
        pop_right_on();
        text_manager_text_script.name_string_set("ares");
        event_text_right_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_1_play();

        if (text_script.language_string == "KOREA")
            event_text_right.text = "...왕자님.....  ";
        if (text_script.language_string == "ENGLISH")
            event_text_right.text = "Prince...Robin...  ";
        if (text_script.language_string == "JAPAN")
            event_text_right.text = "王子様...  ";        
		if (text_script.language_string == "RUSIA")
			event_text_right.text = "Принц...  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_right.text = "王子...  ";        
        if (text_script.language_string == "CHINA")
            event_text_right.text = "王子...  ";
        if (text_script.language_string == "POLAND")
            event_text_right.text = "Prince...  ";
        if (text_script.language_string == "ITALY")
            event_text_right.text = "Principe...  ";
        if (text_script.language_string == "FRANCE")
			event_text_right.text = "Prince...  ";
		if (text_script.language_string == "GERMANY")
			event_text_right.text = "Prinz...  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_right.text = "Príncipe...  ";
		if (text_script.language_string == "INDONESIA")
			event_text_right.text = "Pangeran...  ";
		if (text_script.language_string == "SPAIN")
			event_text_right.text = "Prince...  ";
		if (text_script.language_string == "TURKEY")
            event_text_right.text = "Prens...  ";
        if (text_script.language_string == "EGYPT")
            event_text_right.text = "EGY";
        right_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }


    IEnumerator stage_400_ares_event_10()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        sound_script.sound_singleton.talk_3_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = ".......이제는\n당신이 떠나세요.....  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = ".... Now ... I hope you leave ...  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "離れて行ってください...  ";        
        if (text_script.language_string == "RUSIA")
            event_text_left.text = "Надеюсь, ты уйдешь ...  ";       
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "我希望你會走開...  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "我希望你会走开...  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "Mam nadzieję, że odejdziesz ...  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Spero che te ne andrai ...  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "J'espère que tu partiras ...  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Ich hoffe, du wirst weggehen ...  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Espero que você vá embora ...  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Saya harap Anda akan pergi ...  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "Espero que te vayas ...  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Umarım gitmiş olursun ...  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;
        event_next_btn_open();
    }
    IEnumerator stage_400_ares_event_11()
    {
        pop_right_on();
        text_manager_text_script.name_string_set("ares");
        event_text_right_name_text.text = text_manager_text_script.name_string;
        sound_script.sound_singleton.talk_1_play();
        event_text_right.text = "...!!??...  ";
        right_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }

    /// <summary>
    /// Last line of the stage 400 scene (event_last_num is 12). The click after it closes the scene
    /// and moves on to the next stage.
    /// </summary>
    IEnumerator stage_400_ares_event_12()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);

        text_manager_text_script.name_string_set("robin");
        event_text_left_name_text.text = text_manager_text_script.name_string;
        event_text_left.GetComponent<Text>().color = new Color(0.5f, 1f, 1f, 1f); ;
        sound_script.sound_singleton.talk_2_play();

        if (text_script.language_string == "KOREA")
            event_text_left.text = "가세요...이곳은...\n당신이 있을 곳이 아닙니다..  ";
        if (text_script.language_string == "ENGLISH")
            event_text_left.text = "This world ... is not the world you are in ...  ";
        if (text_script.language_string == "JAPAN")
            event_text_left.text = "ここはあなたがいる\n世界ではない。  ";        
		if (text_script.language_string == "RUSIA")
			event_text_left.text = "Это не тот мир, в котором вы находитесь.  ";        
		if (text_script.language_string == "TAIWAN")
			event_text_left.text = "這不是你所處的世界。  ";        
        if (text_script.language_string == "CHINA")
            event_text_left.text = "这不是你所处的世界。  ";
        if (text_script.language_string == "POLAND")
            event_text_left.text = "To nie jest świat, w którym się znajdujesz.  ";
        if (text_script.language_string == "ITALY")
            event_text_left.text = "Questo mondo non è il mondo in cui ti trovi.  ";
        if (text_script.language_string == "FRANCE")
			event_text_left.text = "Ce monde n'est pas le monde dans lequel tu es.  ";
		if (text_script.language_string == "GERMANY")
			event_text_left.text = "Diese Welt ist nicht die Welt, in der du bist.  ";
		if (text_script.language_string == "PORTUGAL")
			event_text_left.text = "Este mundo não é o mundo em que você está.  ";
		if (text_script.language_string == "INDONESIA")
			event_text_left.text = "Dunia ini bukanlah dunia tempat Anda berada.  ";
		if (text_script.language_string == "SPAIN")
			event_text_left.text = "Este mundo no es el mundo en el que te encuentras  ";
		if (text_script.language_string == "TURKEY")
            event_text_left.text = "Bu dünya, içinde bulunduğun dünyada değil.  ";
        if (text_script.language_string == "EGYPT")
            event_text_left.text = "EGY";
        left_TW_MultiStrings_All.string_reset();
        yield return wait_talk_delay;

        event_next_btn_open();

    }

    /// <summary>
    /// Set when a scene sends the summon away; next_stage_corou brings it back and clears it.
    /// </summary>
    public static bool event_sommon_hide_bool;

    /// <summary>
    /// Dialogue text of the two bubbles. The name labels are separate Text components beside them.
    /// </summary>
    public Text event_text_left;
    public Text event_text_right;
    public Text event_text_left_name_text;
    public Text event_text_right_name_text;
    /// <summary>
    /// Roots of the two bubbles. Each line coroutine activates one and deactivates the other; Start
    /// begins with both hidden.
    /// </summary>
    public GameObject event_pop_left;
    public GameObject event_pop_right;
    /// <summary>
    /// The player's sprite object. The stage 399 scene mirrors it through localScale.
    /// </summary>
    public GameObject player_spine_obj;
    /// <summary>
    /// Supplies speaker names: name_string_set fills name_string, which is read right after.
    /// </summary>
    public text_script text_manager_text_script;
    public npc_script npc_npc_script;
    public monster_script monster_monster_script;
    public player_act player_spine_player_act;
    /// <summary>
    /// Typewriters of the left and right bubbles, reset once per line after the text is set.
    /// </summary>
    public TW_MultiStrings_All left_TW_MultiStrings_All;
    public TW_MultiStrings_All right_TW_MultiStrings_All;
    /// <summary>
    /// The next button. Its activeSelf is the only gate on event_next_btn_click.
    /// </summary>
    public GameObject event_next_btn_obj;
    public GameObject big_attack_info_obj;
    /// <summary>
    /// Full-screen layer for the revival darkening. all_black_bg_Image is the Image whose alpha is
    /// faded.
    /// </summary>
    public GameObject all_black_bg_obj;
    public Image all_black_bg_Image;

    /// <summary>
    /// The pause before a line's "next" button opens, and the longer one before a first line
    /// speaks. At two characters a frame the typewriter shows 60 characters in half a second.
    /// </summary>
    WaitForSeconds wait_talk_delay;
    /// <summary>
    /// One second. It is used before a scene's first spoken line and for the intro's step 3 hold,
    /// and it is yielded twice in a row for two-second waits.
    /// </summary>
    WaitForSeconds wait_talk_delay_2;

    /// <summary>
    /// The scene now running: its stage, the line on screen and the scene's last line.
    /// </summary>
    int event_stage_num;
    /// <summary>
    /// Advanced by event_next_btn_click and read by event_line_start. It runs from the first number
    /// passed to event_start up to event_last_num; for example, 9, 10 and 11 for stage 399.
    /// </summary>
    int event_num;
    int event_last_num;

    /// <summary>
    /// Both WaitForSeconds objects are created once and yielded again and again by every coroutine,
    /// so no new wait object is allocated per line.
    /// </summary>
    void Start()
    {
        wait_talk_delay = new WaitForSeconds(0.5f);
        wait_talk_delay_2 = new WaitForSeconds(1f);

        // The bubbles, the "next" button and the intro's panels are shown only while they are used.
        event_pop_left.SetActive(false);
        event_pop_right.SetActive(false);
        event_next_btn_obj.SetActive(false);
        big_attack_info_obj.SetActive(false);
        all_black_bg_obj.SetActive(false);
    }

    /// <summary>
    /// Called at the end of every stage clear. A stage whose scene has not been seen yet
    /// (event_ok_count below the stage) plays it; any other stage is recorded and goes straight
    /// on to the next one.
    /// </summary>
    public void event_chk()
    {
        if (game_manager.stage_num == 399 && game_manager.event_ok_count < 399)
        {
            event_start(9, 11);
        }
        else if (game_manager.stage_num == 400 && game_manager.event_ok_count < 400)
        {
            event_start(1, 12);
        }
        else
        {
            // Stages without a scene are still recorded before next_stage_corou_start, so
            // event_ok_count follows the highest stage cleared.
            event_ok_set();
            player_spine_player_act.next_stage_corou_start();
        }
    }

    /// <summary>
    /// Opens the event popup, stops the party, switches auto play, its bar and the banner off for
    /// the scene and sends any summon away (an open event popup makes summon_hide dismiss it at
    /// once), then plays the first line.
    /// </summary>
    void event_start(int first_num, int last_num)
    {
        // The stage is copied here. event_line_start chooses lines from this copy, not from
        // game_manager.stage_num.
        event_stage_num = game_manager.stage_num;
        event_num = first_num;
        event_last_num = last_num;

        player_spine_player_act.auto_play_end_event();
        player_spine_player_act.all_idle();
        // Cleared through the type because player_go_right_bool is static, the same as in
        // stage_400_ares_event_1.
        player_act.player_go_right_bool = false;
        // The event popup is opened before summon_hide is called, because summon_hide dismisses
        // the summon at once only while this popup is active. Moving the call below the summon
        // block would change how the summon leaves.
        player_spine_player_act.event_pop_obj.SetActive(true);

        if (game_manager.summon_active_bool)
        {
            // The static flag is set before the summon is hidden, so next_stage_corou knows to
            // bring it back later. With no active summon, the flag is not touched here.
            event_sommon_hide_bool = true;
            player_spine_player_act.summon_hide();
        }

        // Only the first line starts here; each later line is started by a click on the next
        // button.
        event_line_start();
    }

    void event_line_start()
    {
        // Any stage other than 399 takes the else branch. A number with no matching branch starts
        // no coroutine.
        if (event_stage_num == 399)
        {
            if (event_num == 9) StartCoroutine(stage_399_ares_event_9());
            if (event_num == 10) StartCoroutine(stage_399_ares_event_10());
            if (event_num == 11) StartCoroutine(stage_399_ares_event_11());
        }
        else
        {
            // Each number maps to one coroutine. Adding a line needs its coroutine, a branch here,
            // and a higher last number passed to event_start.
            if (event_num == 1) StartCoroutine(stage_400_ares_event_1());
            if (event_num == 2) StartCoroutine(stage_400_ares_event_2());
            if (event_num == 3) StartCoroutine(stage_400_ares_event_3());
            if (event_num == 4) StartCoroutine(stage_400_ares_event_4());
            if (event_num == 5) StartCoroutine(stage_400_ares_event_5());
            if (event_num == 6) StartCoroutine(stage_400_ares_event_6());
            if (event_num == 7) StartCoroutine(stage_400_ares_event_7());
            if (event_num == 8) StartCoroutine(stage_400_ares_event_8());
            if (event_num == 9) StartCoroutine(stage_400_ares_event_9());
            if (event_num == 10) StartCoroutine(stage_400_ares_event_10());
            if (event_num == 11) StartCoroutine(stage_400_ares_event_11());
            if (event_num == 12) StartCoroutine(stage_400_ares_event_12());
        }
    }

    /// <summary>
    /// The "next" button. It can only be pressed while it is shown, that is once a line has had
    /// its delay. After the scene's last line the bubbles close, the auto play bar and the banner
    /// come back if auto play is to resume (the boss's death kept it in auto_play_true_chk, and
    /// next_stage_corou starts it again), the stage is recorded and the party goes on to the next
    /// stage.
    /// </summary>
    public void event_next_btn_click()
    {
        // Because the button is hidden on the first click, a second click on the same line returns
        // here, so event_num advances only once per line.
        if (event_next_btn_obj.activeSelf == false)
        {
            return;
        }
        event_next_btn_obj.SetActive(false);

        event_num++;
        if (event_num <= event_last_num)
        {
            event_line_start();
        }
        else
        {
            // Both bubbles and the shared event popup close before play resumes.
            event_pop_left.SetActive(false);
            event_pop_right.SetActive(false);
            player_spine_player_act.event_pop_obj.SetActive(false);
            // auto_play_true_chk is a static on monster_script. Only when it is set are the auto
            // play bar and the banner shown again here.
            if (monster_script.auto_play_true_chk)
            {
                player_spine_player_act.auto_play_event_end_re_show();
            }

            // The stage is recorded before moving on, as on the no-scene path in event_chk, so the
            // scene does not play again.
            event_ok_set();
            player_spine_player_act.next_stage_corou_start();
        }
    }

    /// <summary>
    /// Records the cleared stage. Only a higher stage counts, so stages played again after a
    /// revival do not lower it. game_save does not write this key, so it is saved here.
    /// </summary>
    void event_ok_set()
    {
        // Example: with event_ok_count at 250 and a replayed stage_num of 120, nothing changes.
        // With a count of 399 at stage 400, the count becomes 400 and is stored.
        if (game_manager.event_ok_count < game_manager.stage_num)
        {
            game_manager.event_ok_count = game_manager.stage_num;
            // PlayerPrefs keeps the value under the key EVENT_OK_COUNT so it is there again on the
            // next launch.
            PlayerPrefs.SetInt("EVENT_OK_COUNT", game_manager.event_ok_count);
        }
    }

    /// <summary>
    /// Intro step 1: the level-4159 hero charges the king of stage 500. The fever gauge fills and
    /// the king's attack marker runs off its bar (battle_ui_script reads both flags while
    /// intro_chk is below 2); battle_first then sets up the king and calls intro_2_start.
    /// </summary>
    public void intro_1_start()
    {
        // Step 1 is marked before the flags and the battle start, so battle_ui_script and
        // battle_first already see intro_chk 1.
        game_manager.intro_chk = 1;

        // Both flags are statics read by battle_ui_script. intro_2_start clears the fever one
        // again; this class never clears the damage bar flag.
        battle_ui_script.intro_fever_bar_plus = true;
        battle_ui_script.intro_monster_damage_bar_minus = true;

        // battle_start begins the fight. battle_first calls intro_2_start later, so nothing else
        // here moves the intro on.
        player_spine_player_act.battle_start();
    }

    /// <summary>
    /// Intro step 2: the king's first move is his big attack. monster_script arms its prompt,
    /// with no time limit in this step, and calls big_attack_info.
    /// </summary>
    public void intro_2_start()
    {
        game_manager.intro_chk = 2;
        // From step 2 on, the fever gauge stops filling. The damage marker flag is left as it was.
        battle_ui_script.intro_fever_bar_plus = false;

        // monster_attack arms the prompt and calls big_attack_info. If it sets boss_big_attack at
        // once, the first wait loop in intro_2_corou ends straight away.
        monster_monster_script.monster_attack();
        StartCoroutine(intro_2_corou());
    }

    /// <summary>
    /// Step 2 lasts until the prompt is over, countered or failed (boss_big_attack is cleared
    /// after the result label). Step 3 holds the fight for a moment with everyone idle. Step 4
    /// opens it again, and there the second hit the hero takes is fatal (battle_ui_script).
    /// </summary>
    IEnumerator intro_2_corou()
    {
        // First waits for the prompt to begin, so the false value before the attack is armed is
        // not mistaken for the prompt's end.
        while (monster_script.boss_big_attack == false)
        {
            yield return null;
        }
        // Then checks once per frame until the prompt is resolved and the flag clears.
        while (monster_script.boss_big_attack == true)
        {
            yield return null;
        }
        // The explanation panel opened by big_attack_info closes together with the prompt.
        big_attack_info_obj.SetActive(false);

        // A hero who fell during the prompt has already handed over to intro_3_player_die_start.
        if (battle_ui_script.player_hp_percent <= 0)
        {
            // Ends here so step 3 does not undo the fall already under way.
            yield break;
        }

        game_manager.intro_chk = 3;
        // command_start false together with all_idle freezes the fight for the one-second hold.
        // Setting command_start true in step 4 gives control back.
        game_manager.command_start = false;
        player_spine_player_act.all_idle();

        yield return wait_talk_delay_2;

        game_manager.intro_chk = 4;
        game_manager.command_start = true;
    }

    /// <summary>
    /// The hero fell: the light takes him away (player_act hides him at its peak in step 4), then
    /// the intro is over for good. INTRO_CHK 100 is saved, so game_save writes from now on, and the
    /// play scene starts again as a new game: level 1, stage 1, at home.
    /// </summary>
    public void intro_3_player_die_start()
    {
        // Runs on a coroutine so the two-second wait does not block the caller.
        StartCoroutine(intro_3_player_die_corou());
    }

    IEnumerator intro_3_player_die_corou()
    {
        // revival_light_start begins the light that takes the hero away, before the waits.
        player_spine_player_act.revival_light_start();

        // Two one-second waits give the light two seconds before the intro is closed.
        yield return wait_talk_delay_2;
        yield return wait_talk_delay_2;

        game_manager.intro_chk = 100;
        // The finished state is written to PlayerPrefs before the scene reload, so the new scene
        // reads intro_chk as 100.
        PlayerPrefs.SetInt("INTRO_CHK", game_manager.intro_chk);

        // The new scene's Start reads the level and the stage from the save, which holds neither
        // yet, so both start at 1. Statics outlive the scene and no Start resets these two: the
        // fight left home_ui_close set, and a fall during a prompt may leave boss_big_attack set.
        home_ui_script.home_ui_close = false;
        monster_script.boss_big_attack = false;

        // The play scene loads asynchronously and replaces the current one when ready. The statics
        // reset above carry over into it.
        SceneManager.LoadSceneAsync("corin_play");
    }

    /// <summary>
    /// The hero meets a stage's first monster strong enough to rush it (monster_script's rush
    /// check, once a stage): the first sub-stage's kill target, just set by monster_set, counts as
    /// met, so monster_set moves on to sub-stage 2 at once. While the rush holds, battle_next
    /// brings each next normal monster in without the walk and the wait; the boss (sub-stage 5)
    /// still comes after the walk.
    /// </summary>
    public void stage_no_delay()
    {
        // Example: if stage_next_monster_kill_count is 10, stage_monster_kill becomes 10 whatever
        // was killed so far, and monster_set treats the first sub-stage as done.
        game_manager.stage_monster_kill = monster_monster_script.stage_next_monster_kill_count;
    }

    /// <summary>
    /// The intro's explanation of the big attack, called by monster_script as it arms the prompt.
    /// The panel stays up over the darkened battle until the prompt is over (intro_2_corou).
    /// </summary>
    public void big_attack_info()
    {
        // The open sound plays together with the panel appearing.
        sound_script.sound_singleton.pop_open_play();
        big_attack_info_obj.SetActive(true);
    }

    /// <summary>
    /// Night falls at once with a thunderclap while the revived hero is away, holds for two
    /// seconds, then lifts in ten steps of 0.1 s before the light brings him back.
    /// </summary>
    public void all_black_bg_hide_revival_void()
    {
        StartCoroutine(all_black_bg_hide_revival_corou());
    }

    IEnumerator all_black_bg_hide_revival_corou()
    {
        // The thunder plays in the same frame the layer appears.
        sound_script.sound_singleton.thunder_play();
        all_black_bg_obj.SetActive(true);
        // A white tint with alpha 1 shows the layer at full opacity, whatever alpha the previous
        // fade left.
        all_black_bg_Image.color = new Color(1, 1, 1, 1);

        // Two one-second waits hold the darkness for two seconds.
        yield return wait_talk_delay_2;
        yield return wait_talk_delay_2;

        // i runs from 9 down to 0, giving alpha 0.9, 0.8 and so on down to 0.0, one step every 0.1
        // s. The fade therefore takes one second and reaches 0 just before the layer is
        // deactivated.
        for (int i = 9; i >= 0; i--)
        {
            yield return new WaitForSeconds(0.1f);
            all_black_bg_Image.color = new Color(1, 1, 1, i * 0.1f);
        }
        // Deactivated after the last step, so the transparent layer does not stay in the scene.
        all_black_bg_obj.SetActive(false);
    }

    /// <summary>
    /// Opens the left bubble and closes the right one; the bubble stays where it was placed.
    /// </summary>
    void pop_left_on()
    {
        event_pop_left.SetActive(true);
        event_pop_right.SetActive(false);
    }

    /// <summary>
    /// Counterpart of pop_left_on for the right bubble. It does not move the bubble either.
    /// </summary>
    void pop_right_on()
    {
        event_pop_right.SetActive(true);
        event_pop_left.SetActive(false);
    }

    void pop_left_pos_x_center()
    {
        // Only x is set, to 0 in the parent's space; y and z keep their current values.
        event_pop_left.transform.localPosition = new Vector3(0, event_pop_left.transform.localPosition.y, event_pop_left.transform.localPosition.z);
    }

    void event_next_btn_open()
    {
        // The only place the button is shown, so every line coroutine must end by calling this or
        // the scene cannot advance.
        event_next_btn_obj.SetActive(true);
    }
}
