// The host's part of the engine: the two how-to-play scenes, built in code.
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// All four how-to-play scripts sit on the one htp_sm object, and their fields are filled here
    /// with the objects they use.
    /// </summary>
    static void HowToPlay()
    {
        GameObject manager = Obj("htp_sm");
        htp_language language = manager.AddComponent<htp_language>();
        htp_menu menu = manager.AddComponent<htp_menu>();
        htp_text pages = manager.AddComponent<htp_text>();
        htp_btn back = manager.AddComponent<htp_btn>();
        Add<AudioSource>("bg_sound");

        menu.game_title = Text("htp_title");
        TextMeshProUGUI header = Text("htp_header");
        back.htp_back_btn = Btn("htp_back");
        // text_array holds the back button's label first and the header second.
        language.text_array = new[] { Label(back.htp_back_btn), header };

        pages.image_set = Blanks("image_set", 4);
        pages.htp_image = Picture("htp_image");
        // The page image starts on the first of the four blank sprites, replacing the blank named
        // htp_image that Picture gave it.
        pages.htp_image.sprite = pages.image_set[0];
        pages.htp_image_animator = pages.htp_image.gameObject.AddComponent<Animator>();
        pages.htp_textfield = Text("htp_text");
        pages.prev_btn = Btn("htp_previous");
        pages.next_btn = Btn("htp_next");
        pages.htp_btn_group = Picture("htp_btn_group").gameObject;
        pages.htp_btn_group_vertical = Picture("htp_btn_group_vertical").gameObject;
    }

    /// <summary>
    /// Unlike HowToPlay, only htp_menu's game_title and imageset's image_list are set here; the
    /// other objects are made and named, but no script field here points at them.
    /// </summary>
    static void HowToPlayGalahPanjang()
    {
        GameObject manager = Obj("script_manager");
        manager.AddComponent<gp_text>();
        manager.AddComponent<gp_btn>();
        // Five blanks are made, named image_list_0 to image_list_4.
        manager.AddComponent<imageset>().image_list = Blanks("image_list", 5);
        Add<AudioSource>("bg_sound");

        manager.AddComponent<htp_menu>().game_title = Text("gp_title");
        Text("gp_header");
        Btn("gp_back_to_menu");
        Text("gp_text_object");
        Picture("gp_image").gameObject.AddComponent<Animator>();
        Btn("gp_previous");
        Btn("gp_next");
        Picture("horizontal");
        Picture("vertical");
        Picture("gp_point_round");
        Picture("gp_point_time");
    }
}
