/*
 * Shows a localized title screen, fades out its background overlay, and then opens the
 * "corin_play" scene. Start activates Play Games with saved games enabled and fixes screen
 * settings. It then picks one text setter, using the language code saved in PlayerPrefs if there
 * is one and the device's system language if not. Last, it starts the load_main coroutine. That
 * coroutine fades bg_all_Image, signs the user in to Play Games only when the stored login flag is
 * 0, and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class title_script : MonoBehaviour
{
    /// <summary>
    /// Language code read from PlayerPrefs key "LANGUAGE_STRING", such as "KOREA" or "RUSIA",
    /// matched exactly and case-sensitively in Start.
    /// </summary>
    string language_string;
    public Text title_text;
    public Text trans_text;
    public Image bg_all_Image;

    void Start()
    {
        // Play Games must be initialized and activated here, before load_main calls
        // Social.localUser.Authenticate, so that the Social API is routed to Play Games.
        var config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        // Keeps the screen awake and asks for a 720x1280 full-screen portrait resolution.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(720, 1280, true);

        // PlayerPrefs.GetString returns an empty string when the key was never saved, so a first
        // run takes the system-language branch below.
        language_string = PlayerPrefs.GetString("LANGUAGE_STRING");
        print("systemLanguage = " + Application.systemLanguage);
        print("language_string = " + language_string);

        if (language_string == "")
        {
            // Compares the enum name of the system language. For a language missing from this
            // chain, such as Arabic, no setter runs and both labels keep the text they had in the
            // scene.
            if (Application.systemLanguage.ToString() == "Korean") text_korea_set();            
            else if (Application.systemLanguage.ToString() == "English") text_english_set();
            else if (Application.systemLanguage.ToString() == "Japanese") text_japan_set();          
            else if (Application.systemLanguage.ToString() == "ChineseSimplified") text_china_set();
            else if (Application.systemLanguage.ToString() == "ChineseTraditional") text_taiwan_set();
            else if (Application.systemLanguage.ToString() == "Russian") text_rusia_set();
            else if (Application.systemLanguage.ToString() == "German") text_germany_set();
            else if (Application.systemLanguage.ToString() == "Italian") text_italy_set();
            else if (Application.systemLanguage.ToString() == "French") text_france_set();
            else if (Application.systemLanguage.ToString() == "Turkish") text_turkey_set();
            else if (Application.systemLanguage.ToString() == "Indonesian") text_indonesia_set();
            else if (Application.systemLanguage.ToString() == "Portuguese") text_portugal_set();
            else if (Application.systemLanguage.ToString() == "Spanish") text_spain_set();
            else if (Application.systemLanguage.ToString() == "Polish") text_poland_set();            
        }
        else
        {
            // A saved code overrides the device language. An unrecognized code matches nothing and
            // leaves the labels unchanged, and it does not fall back to the system language.
            if (language_string == "KOREA") text_korea_set();            
            else if (language_string == "ENGLISH") text_english_set();
            else if (language_string == "JAPAN") text_japan_set();
            else if (language_string == "CHINA") text_china_set();
            else if (language_string == "TAIWAN") text_taiwan_set();
            else if (language_string == "RUSIA") text_rusia_set();
            else if (language_string == "GERMANY") text_germany_set();
            else if (language_string == "ITALY") text_italy_set();
            else if (language_string == "FRANCE") text_france_set();
            else if (language_string == "POLAND") text_poland_set();
            else if (language_string == "TURKEY") text_turkey_set();
            else if (language_string == "PORTUGAL") text_portugal_set();
            else if (language_string == "SPAIN") text_spain_set();
            else if (language_string == "INDONESIA") text_indonesia_set();
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so until another value is stored,
        // load_main treats the user as needing a Play Games sign-in.
        option_script.google_login_chk = PlayerPrefs.GetInt("GOOGLE_LOGIN_CHK");
        StartCoroutine(load_main());
    }
    /// <summary>
    /// Runs after the labels are set. It takes 12 waits of 0.02 s, about 0.24 s of scaled time,
    /// before the scene changes.
    /// </summary>
    IEnumerator load_main()
    {
        // Steps alpha down by 0.1 from 1 to 0 over 11 assignments, with a 0.02 s wait after each,
        // so the overlay fades to transparent.
        bg_all_Image.color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.9f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.7f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.5f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.3f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0.1f);
        yield return new WaitForSeconds(0.02f);
        bg_all_Image.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.02f);

        // The sign-in result is ignored and the coroutine does not wait for the callback, so the
        // scene load below can happen before authentication finishes.
        if (option_script.google_login_chk == 0) Social.localUser.Authenticate((bool success) => { });

        yield return new WaitForSeconds(0.02f);
        // Loads "corin_play" as a single scene, which unloads this title scene along with this
        // script.
        SceneManager.LoadScene("corin_play");
    }
    /// <summary>
    /// Each setter replaces both labels at once. A new language therefore needs its own setter and
    /// a branch in both chains in Start, one keyed by the system language name and one keyed by the
    /// saved code.
    /// </summary>
    void text_korea_set() 
    {
        title_text.text = "코린의 모험";
        trans_text.text = "로딩 중입니다. 잠시만 기다려주세요! ";        
    }
    void text_english_set() 
    {
        title_text.text = "Corin's Adventure";
        trans_text.text = "I'm sorry! Translation is not perfect.\nI will do my best for a good translation.";        
    }
    void text_japan_set() 
    {
        title_text.text = "コリーヌの冒険";
        trans_text.text = "申し訳ありません！翻訳が完璧ではない。\n良い翻訳のために懸命に努力しますよ。";
    }
    void text_china_set() 
    {
        title_text.text = "高璘的冒险";
        trans_text.text = "对不起！ 翻译不完美。\n我会努力做一个好的翻译。";
    }
    void text_taiwan_set() 
    {
        title_text.text = "高璘的冒險";
        trans_text.text = "對不起！ 翻譯不完美。\n我會努力做一個好的翻譯。";
    }
    void text_rusia_set() 
    {
        title_text.text = "Приключения Корин";
        trans_text.text = "Извините! Перевод не идеален.\nЯ постараюсь сделать хороший перевод.";
    }
    void text_germany_set() 
    {
        title_text.text = "Corins Abenteuer";
        trans_text.text = "Entschuldigung !! Übersetzung ist nicht perfekt.\nIch werde mich für eine gute Übersetzung bemühen.";
    }
    void text_italy_set() 
    {
        title_text.text = "L'avventura di Corin";
        trans_text.text = "Mi dispiace! La traduzione non è perfetta\nCercherò di fare una buona traduzione.";
    }
    void text_france_set() 
    {
        title_text.text = "L'aventure de Corin";
        trans_text.text = "Désolé! La traduction n'est pas parfaite.\nJe vais essayer de faire une bonne traduction.";
    }
    void text_poland_set() 
    {
        title_text.text = "Przygoda Corin";
        trans_text.text = "Przepraszam! Tłumaczenie nie jest doskonałe.\nPostaram się o dobre tłumaczenie.";
    }
    void text_turkey_set() 
    {
        title_text.text = "Corin'in Macerası";
        trans_text.text = "Üzgünüm ! Çeviri mükemmel değildir.\nİyi bir çeviri için çok uğraşacağım.";
    }
    void text_portugal_set() 
    {
        title_text.text = "Aventura de Corin";
        trans_text.text = "Desculpe ! A tradução não é perfeita.\nVou tentar muito para uma boa tradução.";
    }
    /// <summary>
    /// Sets the Arabic title and notice. Neither chain in Start maps a language or a saved code to
    /// this setter.
    /// </summary>
    void text_egypt_set() 
    {
        title_text.text = "مغامرة كورين";
        trans_text.text = "آسف !! الترجمة ليست مثالية.\nسأحاول جاهدا للحصول على ترجمة جيدة.";
    }
    void text_spain_set() 
    {
        title_text.text = "La aventura de Corin";
        trans_text.text = "Lo siento! La traducción no es perfecta\nMe esforzaré por una buena traducción.";
    }
    void text_indonesia_set() 
    {
        title_text.text = "Petualangan Corin";
        trans_text.text = "Maaf ! Terjemahannya tidak sempurna.\nSaya akan berusaha keras untuk terjemahan yang baik.";
    }
}
