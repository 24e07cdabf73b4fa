/*
 * Pages through the how-to-play text for the game chosen by htp_menu, in the language read by
 * htp_language, both found on "htp_sm". Start binds the page arrays and button listeners, and the
 * buttons only change page_num. Update derives everything else from that index each frame: button
 * visibility, the text and, for Tarik Upih, the animator flags, hint groups and static sprites.
 * Galah Panjang pages update only the text, and any other game number sends the player back to
 * main_menu.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;


public class htp_text : MonoBehaviour
{
    public Button next_btn;
    public Button prev_btn;
    /// <summary>
    /// Indexed by page and also at page_num + 1, so it needs one more entry than there are Tarik
    /// Upih pages: 6 pages use indexes 0 to 6. Repeated names let neighbouring pages share one
    /// animation.
    /// </summary>
    private string[] animationList = new string[7] {
        "player_arrow",
        "player_speed",
        "player_speed",
        "player_vertical",
        "player_vertical",
        "player_vertical",
        "player_vertical",

    };
    public Image htp_image;
    public TextMeshProUGUI htp_textfield;
    private htp_language htp_language;
    public Animator htp_image_animator;
    private htp_menu htp_menu;
    public GameObject htp_btn_group;
    public GameObject htp_btn_group_vertical;
    private int page_num;
    private int max_page;
    /// <summary>
    /// Update reads indexes 2 and 3 for the static images on pages 4 and 5.
    /// </summary>
    public Sprite[] image_set;
    private string[] text_lineMY;
    private string[] text_lineEN;

    // Start is called before the first frame update
    void Start()
    {
        htp_language = GameObject.Find("htp_sm").GetComponent<htp_language>(); //Find htp_language in htp_sm
        htp_menu = GameObject.Find("htp_sm").GetComponent<htp_menu>(); //Find htp_menu in htp_sm
        htp_btn_group.SetActive(false); //Hide group button

        //[tu] == 0; [gp] == 1
        if(htp_menu.game_num == 0){
            text_lineMY = tu_text_lineMY; //Sets to Text line for MY

            text_lineEN = tu_text_lineEN; //Sets to Text line for EN
        }
        if(htp_menu.game_num == 1){
            text_lineMY = gp_text_lineMY;
            text_lineEN = gp_text_lineEN;
        }

        // The last valid index is taken from the Malay array, so the English one must be at least
        // as long; Tarik Upih gives 5, and Galah Panjang gives 0, which hides both buttons.
        max_page = text_lineMY.Length - 1; 

        page_num = 0; //Set initial page number to 0

        next_btn.onClick.AddListener(next_page);
        prev_btn.onClick.AddListener(previous_page);

    }

    /// <summary>
    /// Clamped at max_page; Update also hides the next button there.
    /// </summary>
    void next_page(){
        page_num += 1;
            if (page_num > max_page){
                    page_num = max_page;
                }


    }

    void previous_page(){
        page_num -= 1;
            if (page_num < 0){
                page_num = 0;
            }
    }

    // Update is called once per frame
    void Update()
    {
        if(page_num == 0){
            prev_btn.gameObject.SetActive(false);
        }else {
            prev_btn.gameObject.SetActive(true);
        }

        if(page_num == max_page){
            next_btn.gameObject.SetActive(false);
        }else {
            next_btn.gameObject.SetActive(true);
        }
        
        if(htp_menu.game_num == 0){

            // On the first page, page_num-1 would be out of range.
            if (page_num == 0){
                htp_image_animator.SetBool(animationList[page_num],true);
                htp_image_animator.SetBool(animationList[page_num+1],false);

            }else{
                // Both neighbours are cleared before the current flag is set, which matters when
                // names repeat: on page 2, indexes 1 and 2 are both "player_speed", so clearing
                // index 1 first and then setting index 2 leaves that flag true.
                htp_image_animator.SetBool(animationList[page_num-1],false);
                htp_image_animator.SetBool(animationList[page_num+1],false);
                htp_image_animator.SetBool(animationList[page_num],true);
            }

            // Page 2 shows the horizontal key hints and page 3 the vertical ones; all other pages
            // hide both groups.
            if (page_num == 2 ){
                htp_btn_group.SetActive(true);
            }else{
                htp_btn_group.SetActive(false);
            }
            if (page_num == 3 ){
                htp_btn_group_vertical.SetActive(true);
            }else{
                htp_btn_group_vertical.SetActive(false);
            }

            if(page_num == 4 || page_num == 5){
                // Pages 4 and 5 switch the animator off and show fixed sprites instead; going back
                // to an earlier page turns it on again.
                htp_image_animator.enabled = false;
                if(page_num == 4){
                    htp_image.sprite = image_set[2];
                }
                if(page_num == 5){
                    htp_image.sprite = image_set[3];
                }

            }else{
                htp_image_animator.enabled = true;
            }
            // language is htp_language's stored choice, with 1 for Malay and anything else for
            // English.
            if(htp_language.language == 1){
                htp_textfield.text = text_lineMY[page_num];

            }else{
                htp_textfield.text = text_lineEN[page_num];

            }




        }else if(htp_menu.game_num == 1){
            // Galah Panjang has a single page, so only the text is refreshed.
            if(htp_language.language == 1){
                htp_textfield.text = text_lineMY[page_num];
            }else{
                htp_textfield.text = text_lineEN[page_num];
            }
        }else if(htp_menu.game_num != 1){
            SceneManager.LoadScene("main_menu");
            // Disabling the component stops Update from calling LoadScene again on later frames
            // before the scene switch takes effect.
            this.enabled = false;

        }
    }

    private string[] tu_text_lineMY =  new string[]{
        "Penunjuk Pemain\n\nWatak pemain boleh dilihat melalui anak panah dengan tulisan P1 didalamnya",
        "Penunjuk Pemain\n\nKelajuan pemain boleh dilihat dihujung kanan bawah skrin",
        "Kawalan Pemain\n\nUntuk menambahkan kelajuan pemain, Pemain hanya perlu menekan butang A dan D atau Anak Panah Kiri dan Kanan secara berulang kali",
        "Kawalan Pemain\n\nUntuk menggerakkan watak pemain, pemain hanya perlu menekan butang W atau Anak Panah Atas untuk bergerak keatas dan S atau Anak Panah Bawah untuk bergerak kebawah",
        "Halangan (Elak)\n\nBatu-batu dijalanan merupakan halangan untuk pemain.sekiranya halangan dilanggar oleh pemain, markah akan ditolak dan pemain akan kehilangan kelajuan",
        "Penguat (Ambil)\n\nPisang-pisang dijalanan merupakan penguat untuk pemain. Sekiranya penguat diambil oleh pemain, markan akan menambah dan pemain akan mendapat kelajuan"

        };

    private string[] tu_text_lineEN = new string[]{
        "Player Indicator\n\nPlayer character can be seen by an arrow with P1 text inside",
        "Player Indicator\n\nPlayer can refer the current speed of the player character on bottom right screen",
        "Player Control\n\nTo increase the speed of your character, simply press A and D or Left and Right Arrow key repetitively",
        "Player Control\n\nTo move vertically simply press W or Up Arrow Key to move upward and S or Down Arrow Key to move downward",
        "Obstacle (Avoid)\n\nStones on the road indicates obstacle. Once the player hit those obstacles, player will lose marks and speed",
        "Booster (Take)\n\nBananas on the road indicates booster. Once the player hit any boosters, player will gain marks and speed"

        };

        private string[] gp_text_lineMY = new string[]{
            "Penunjuk Pemain\n\nPusingan pemain boleh dilihat di hujung kiri bawah skrin"
        };
        private string[] gp_text_lineEN = new string[]{
            "Player Indicator\n\nPlayer round can be seen on the left bottom screen"
        };    
}
