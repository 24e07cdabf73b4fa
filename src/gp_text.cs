/*
 * Shows a five-page gameplay guide: each frame it picks the page's text in the language stored
 * under "langToggle", shows that page's pointer or key hint objects, sets the image animator's
 * flags and swaps in the matching sprite from imageset. The page index is public so gp_btn can
 * change it, while this class only reads it. Start finds every scene object by name, hides the
 * hint objects and localizes the title, header and back label, and Update depends on those
 * references.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gp_text : MonoBehaviour
{
    /// <summary>
    /// Taken from the English array length, so both language arrays need at least this many
    /// entries.
    /// </summary>
    public int number_of_page;
    public int current_page;
    private string[] text_lineMY = new string[5] {
        "Penunjuk Pemain\n\nPusingan permainan boleh dilihat di hujung kiri bawah skrin",
        "Penunjuk Pemain\n\nMasa untuk setiap pusingan boleh dilihat di bawah kanan skrin",
        "Kawalan Pemain\n\nUntuk pergerakan melintang, tekan butang A dan D atau anak panah kiri dan kanan",
        "Kawalan Pemain\n\nUntuk pergerakan menegak, tekan butang W dan S atau anak panah atas dan bawah",
        "Pihak Lawan\n\nTerdapat tiga pihak lawan untuk setiap pusingan. Pemain perlu mencapai garisan penamat dengan mengelak setiap pihak lawan"
    };

    private string[] text_lineEN = new string[5] {
        "Player Indicator\n\nCurrent game round can be seen on the bottom left of the screen",
        "Player Indicator\n\nTime for every round can be seen on the bottom of the screen",
        "Player Controller\n\nTo move player horizontally, simply press A and D or Left and Right arrow key",
        "Player Controller\n\nTo move player vertically, simply press W and S or Up and Down arrow key",
        "Opponent\n\nThere are three oppenent for every round. Player must reach the finish line by avoiding each opponents"
    };

    /// <summary>
    /// 1 selects the Malay lines and 0 the English ones; it is fixed in Start, so a preference
    /// change during the scene has no effect here.
    /// </summary>
    private int language;

    private TMP_Text gp_text_object;
    private Image gp_image_object;


    GameObject point_round;
    GameObject point_time;
    GameObject vertical_keys;
    GameObject horizontal_keys;



    /// <summary>
    /// Supplies the per-page sprites; image_list needs at least number_of_page entries because
    /// Update indexes it by current_page.
    /// </summary>
    private imageset imageset;
        
    // Start is called before the first frame update
    void Start()
    {
        number_of_page = text_lineEN.Length;
        current_page = 0;
        gp_text_object = GameObject.Find("gp_text_object").GetComponent<TMP_Text>();
        imageset = GameObject.Find("script_manager").GetComponent<imageset>();
        
        gp_image_object = GameObject.Find("gp_image").GetComponent<Image>();
        horizontal_keys = GameObject.Find("horizontal");
        vertical_keys = GameObject.Find("vertical");
        // GameObject.Find only locates active objects, so these are looked up before being hidden;
        // Update turns them back on for their pages.
        horizontal_keys.SetActive(false);
        vertical_keys.SetActive(false);

        point_round = GameObject.Find("gp_point_round");
        point_round.SetActive(false);
        
        point_time = GameObject.Find("gp_point_time");
        point_time.SetActive(false);

        TMP_Text title = GameObject.Find("gp_title").GetComponent<TMP_Text>();
        TMP_Text header = GameObject.Find("gp_header").GetComponent<TMP_Text>();
        TMP_Text back_to_menu_text = GameObject.Find("gp_back_to_menu").GetComponent<TMP_Text>();

        Button back_to_menu_button = back_to_menu_text.gameObject.GetComponent<Button>();

        back_to_menu_button.onClick.AddListener(back_to_menu);

        // Any stored value other than 1, including the default 0 when the key is absent, selects
        // English.
        if(PlayerPrefs.GetInt("langToggle") ==1){
            language = 1;

            // The title is the name saved under "game_name" by the menu's how-to-play button
            // before this scene loads.
            title.text = PlayerPrefs.GetString("game_name");
            header.text = "CARA UNTUK BERMAIN";
            back_to_menu_text.text = "Kembali ke menu";

        }else{
            language = 0;

            title.text = PlayerPrefs.GetString("game_name");
            header.text = "HOW TO PLAY";
            back_to_menu_text.text = "Back to menu";

        }

    }

    void back_to_menu(){
            SceneManager.LoadScene("main_menu");
    }
    // Update is called once per frame
    void Update()
    {
        // Pages 0 to 4 map in turn to the round pointer, the time pointer, the horizontal keys,
        // the vertical keys and the "bot_hit" animation.
        Animator gp_image_object_animator = gp_image_object.GetComponent<Animator>();
        if (language == 1){
            gp_text_object.text = text_lineMY[current_page];
        }else {
            gp_text_object.text = text_lineEN[current_page];
        }

        if(current_page == 0){
            point_round.SetActive(true);
        }else{
            point_round.SetActive(false);
        }
        if(current_page == 1){
            point_time.SetActive(true);
        }else{
            point_time.SetActive(false);
        }

        // Pages 2 and 3 share the "show_normal" animation and differ only in which key hint is
        // visible; on page 3 the vertical keys show and the horizontal ones hide.
        if(current_page == 2 || current_page == 3){
            gp_image_object_animator.SetBool("show_normal",true);
            if(current_page == 2){
                horizontal_keys.SetActive(true);
            }else{
                horizontal_keys.SetActive(false);
            }
            if(current_page == 3){
                vertical_keys.SetActive(true);
            }else{
                vertical_keys.SetActive(false);
            }

            
        }else{
            gp_image_object_animator.SetBool("show_normal",false);
            horizontal_keys.SetActive(false);
            vertical_keys.SetActive(false);
        }

        if(current_page == 4){
            gp_image_object_animator.SetBool("bot_hit",true);
        }else{
            gp_image_object_animator.SetBool("bot_hit",false);
        }

    gp_image_object.sprite = imageset.image_list[current_page];
    
    }
}
