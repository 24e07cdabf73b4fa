/*
 * Moves the how-to-play page index held by the gp_text component on "script_manager" forward and
 * back from two buttons found by name, clamping it to 0 through number_of_page - 1, and every
 * frame hides whichever button would step past an end.
 */
using UnityEngine;
using UnityEngine.UI;



public class gp_btn : MonoBehaviour
{
    private Button gp_next_btn;
    private Button gp_previous_btn;
    private gp_text gp_text;


    // Start is called before the first frame update
    void Start()
    {
        gp_text = GameObject.Find("script_manager").GetComponent<gp_text>();

        gp_next_btn = GameObject.Find("gp_next").GetComponent<Button>();
        gp_previous_btn = GameObject.Find("gp_previous").GetComponent<Button>();


        gp_next_btn.onClick.AddListener(gp_next_function);
        gp_previous_btn.onClick.AddListener(gp_previous_function);
    }


    /// <summary>
    /// At the last page the index is kept as it is; with 5 pages, page 4 stays at 4.
    /// </summary>
    void gp_next_function() {
        if(gp_text.current_page == gp_text.number_of_page -1){
            gp_text.current_page = gp_text.number_of_page -1;
        }else{
            gp_text.current_page += 1;
        }

    }

    void gp_previous_function() {
        if(gp_text.current_page == 0){
            gp_text.current_page = 0;
        }else{
            gp_text.current_page -= 1;
        }
    }

    /// <summary>
    /// Visibility is recomputed every frame from gp_text's fields, so page changes made anywhere
    /// else are reflected as well.
    /// </summary>
    void Update()
    {
        if(gp_text.current_page == gp_text.number_of_page -1){
            gp_next_btn.gameObject.SetActive(false);
        }else{
            gp_next_btn.gameObject.SetActive(true);
        }

        if(gp_text.current_page == 0){
            gp_previous_btn.gameObject.SetActive(false);
        }else{
            gp_previous_btn.gameObject.SetActive(true);
        }
    }
}
