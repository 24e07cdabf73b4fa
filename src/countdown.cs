/*
 * Runs the pre-race countdown once runtimeScript.startcountdown is set. Start hides the countdown
 * display, finds the player and three NPC animators by object name, and switches off
 * placementHandler and npc_controller on script_manager. Each Update shows the rounded-up
 * remaining seconds and swaps in a localised go word when that value reaches 0. From -1 on it
 * enables the player HUD and all controllers and drives the run animations from the move flags.
 */
using TMPro;
using Unity.Mathematics;
using UnityEngine;

public class countdown : MonoBehaviour
{
    [SerializeField] public GameObject countdown_object;
    [SerializeField] public TextMeshProUGUI countdown_text;
    [SerializeField] public bool startPlayerController;
    [SerializeField] public runtimeScript runtimeScript;
    [SerializeField] public GameObject playerSpeedObject;
    
    [SerializeField] public npc_controller npc_Controller;
    [SerializeField] public playerController playerController;

    private placementHandler placementHandler;

    public Animator playerAnimator;

    public Animator npcAnimatior1;
    public Animator npcAnimatior2;
    public Animator npcAnimatior3;

    /// <summary>
    /// With 4 the display reads 4, 3, 2, 1, then the go word for the second whose rounded-up value
    /// is 0. The race settings apply once the time falls to -1 or below.
    /// </summary>
    public float countdownTime = 4f; //  Countdown
    // Start is called before the first frame update
    void Start()
    {
        countdown_object.SetActive(false);

        countdown_text.text = countdownTime.ToString("F0");

        playerAnimator = GameObject.Find("player_skeleton").GetComponent<Animator>();

        npcAnimatior1 = GameObject.Find("npc_skeleton_1").GetComponent<Animator>();
        npcAnimatior2 = GameObject.Find("npc_skeleton_2").GetComponent<Animator>();
        npcAnimatior3 = GameObject.Find("npc_skeleton_3").GetComponent<Animator>();

        // These stay disabled until the countdown's start case enables them again.
        placementHandler = GameObject.Find("script_manager").GetComponent<placementHandler>();
        placementHandler.enabled = false;
        npc_Controller = GameObject.Find("script_manager").GetComponent<npc_controller>();
        npc_Controller.enabled = false;
    }

    private void Update()
    {
        if (runtimeScript.startcountdown)
        {
            countdown_object.SetActive(true);

            // math.ceil rounds up, so 2.3 seconds left shows as 3.
            countdown_text.text = math.ceil(countdownTime).ToString("F0");

            switch (math.ceil(countdownTime))
            {
                case float n when (n <= 0):
                    {
                        // language is set by initialScript from saved preferences; 1 selects MULA!
                        // and any other value GO!.
                        if (GameObject.Find("script_manager").GetComponent<initialScript>().language == 1)
                        {
                            countdown_text.text = ("MULA!");
                        }
                        else
                        {
                            countdown_text.text = ("GO!");
                        }
                        break;
                    }

                default:
                    {
                        break;
                    }
            }


            switch (math.ceil(countdownTime))
            {
                // Keeps running every frame after this point, so the start settings are applied
                // again each frame; each racer's run flag follows its move or action flag, which
                // the finish line clears.
                case float n when (n <= -1):
                    {
                        countdown_text.text = ("");
                        playerSpeedObject.SetActive(true);
                        runtimeScript.initialScript.player_canvas.SetActive(true);
                        playerController.enabled = true;
                        npc_Controller.enabled = true;
                        placementHandler.enabled = true;
                        playerAnimator.SetBool("player_run", playerController.stopPlayer.playerAction);

                        npcAnimatior1.SetBool("player_run", npc_Controller.npc1_move);
                        npcAnimatior2.SetBool("player_run", npc_Controller.npc2_move);
                        npcAnimatior3.SetBool("player_run", npc_Controller.npc3_move);
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            // Keeps decreasing with no floor while the flag is set, which is why the -1 case
            // matches on every later frame.
            countdownTime -= Time.deltaTime;
        }
    }
}
