using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class htp_btn : MonoBehaviour
{
public Button htp_back_btn;
    // Start is called before the first frame update
    void Start()
    {
        // Clicking the back button always returns to the main_menu scene; the scene name must
        // match an entry in the build settings.
        htp_back_btn.onClick.AddListener(main_menu);
    }

    void main_menu(){
        SceneManager.LoadScene("main_menu");
    }
}
