/*
 * Runs one level scene from start to finish. Start reads the chosen vehicle from PlayerPrefs and
 * the level number from the GameController singleton, then calls that level's setup method. It
 * next calls startwait, which puts the selected truck in place and pauses time behind an objective
 * panel until StartGame resumes it. Update then watches the Truckreached and Exareached flags and
 * fills the Loading image as a timer. When the truck timer ends, it swaps in the firefighting
 * truck and water button, and waterOn binds the joystick to that level's truck parts. When the
 * Exareached timer ends, it switches cameras and schedules complete.
 */
using EasyRoads3Dv3;
using UnityEngine;
using UnityEngine.UI;

public class LevelManager1 : MonoBehaviour
{
    public GameObject StartCameras;
    public GameObject EndCamera;
    /// <summary>
    /// Slot layout used below: [0] holds one child per vehicle shown at Start, [2] gives the start
    /// pose, [3]..[5] are the vehicles shown once the truck timer ends, and [6]..[8] are the
    /// drivable vehicles for choices 0, 1 and 2. The array needs at least 9 entries.
    /// </summary>
    public GameObject[] LevelTrucks;
    public GameObject Cones;
    /// <summary>
    /// Its fillAmount doubles as the countdown for both timed sequences in Update, so it is both
    /// progress display and timer state.
    /// </summary>
    public Image Loading;
    /// <summary>
    /// Only slot 0 is used: Update hides it when the truck sequence ends, and conesload turns on
    /// its minimap item.
    /// </summary>
    public GameObject[] Reachpos;
    public GameObject Exacamera;
    public GameObject fireCamera;
    public GameObject WaterButton;
    public GameObject[] Waterfall;
    public GameObject fire;
    public GameObject smoke;
    /// <summary>
    /// Start resets this to false. While it stays true and Controls[3] is active, Update advances
    /// the truck timer. While it is false, the bar is held at 0.
    /// </summary>
    public bool Truckreached;
    /// <summary>
    /// Start resets this to false. While it is true, Update advances the same Loading bar toward
    /// the camera switch, whatever Truckreached is.
    /// </summary>
    public bool Exareached;
    /// <summary>
    /// cameraNew and cameraOld are swapped when the Exareached timer ends: the new camera's
    /// Animator and Camera are enabled and the old Camera is disabled.
    /// </summary>
    public GameObject cameraNew;
    public GameObject cameraOld;
    /// <summary>
    /// Starts false, so the pause and objective block in startwait runs once per instance of this
    /// component.
    /// </summary>
    private bool skipbool;
    private int i;
    /// <summary>
    /// Assigned in Start, so code that reads it earlier gets the previous value, which may be null.
    /// </summary>
    public static LevelManager1 _inst;
    /// <summary>
    /// Runs the level setup in a fixed order: the GameController intro skip first, then the vehicle
    /// model, then the per-level setup call, and last startwait, which pauses the game.
    /// </summary>
    private void Start()
    {
        i = 0;
        Exareached = false;
        Truckreached = false;
        _inst = this;
        FindObjectOfType<GameController>().Skipanim();



        // PlayerPrefs.GetInt returns 0 for a missing key, so this first branch wins whenever
        // "Vehicle0" is unset or 0. The later branches are tried only when "Vehicle0" holds
        // another value, and nothing is activated if no branch matches. The same priority chain
        // decides the vehicle everywhere in this class.
        if (PlayerPrefs.GetInt("Vehicle0") == 0)
        {
            LevelTrucks[0].transform.GetChild(0).gameObject.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Vehicle1") == 1)
        {
            LevelTrucks[0].transform.GetChild(1).gameObject.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Vehicle2") == 2)
        {
            LevelTrucks[0].transform.GetChild(0).gameObject.SetActive(true);

        }

        print("truck open");
        // Level numbers are grouped onto shared setup calls. For example, LevelNo 9 matches the
        // 5-or-9 test and calls LM5, and 3, 4, 10 and 13 all call LM4. A LevelNo outside 0 to 14
        // calls none of them.
        if (GameController._instance.LevelNo == 0 || GameController._instance.LevelNo == 7)
        {
            GameController._instance.LM1();
        }
        if (GameController._instance.LevelNo == 1 || GameController._instance.LevelNo == 8)
        {
            GameController._instance.LM1();
        }
        if (GameController._instance.LevelNo == 2 || GameController._instance.LevelNo == 12)
        {
            GameController._instance.LM3();
        }
        if (GameController._instance.LevelNo == 3 || GameController._instance.LevelNo == 13)
        {
            GameController._instance.LM4();
        }
        if (GameController._instance.LevelNo == 4 || GameController._instance.LevelNo == 10)
        {
            GameController._instance.LM4();
        }
        if (GameController._instance.LevelNo == 5 || GameController._instance.LevelNo == 9)
        {
            GameController._instance.LM5();
        }
        if (GameController._instance.LevelNo == 6 || GameController._instance.LevelNo == 11 || GameController._instance.LevelNo == 14)
        {
            GameController._instance.LM6();
        }

        // Called after the per-level setup above, so the truck swap and pause in startwait happen
        // once the level has been configured.
        startwait();

    }
    /// <summary>
    /// Both timers add Time.deltaTime * 0.2 per frame, so going from 0 to the 0.9 threshold takes
    /// 0.9 / 0.2 = 4.5 seconds at timeScale 1. While timeScale is 0, deltaTime is 0 and the bar
    /// does not move.
    /// </summary>
    private void Update()
    {

        if (Truckreached)
        {
            // The truck timer only runs while Controls[3] is active. StartGame turns it on and the
            // end of this block turns it off, so each activation of Controls[3] completes the
            // sequence at most once.
            if (GameController._instance.Controls[3].activeInHierarchy)
            {

                if (!Loading.gameObject.activeInHierarchy)
                {
                    Loading.gameObject.SetActive(true);

                }
                Loading.fillAmount += Time.deltaTime * .2f;
                // Once the bar passes 0.9, the driving setup is torn down: the level's vehicle
                // child, the driving controls, the RCC camera and the current vehicle are all
                // hidden before the firefighting truck is shown.
                if (Loading.fillAmount >= 0.9)
                {
                    Loading.gameObject.SetActive(false);
                    Reachpos[0].SetActive(false);
                    // Uses the same vehicle priority chain as Start, so the child hidden here is
                    // the one Start activated.
                    if (PlayerPrefs.GetInt("Vehicle0") == 0)
                    {
                        LevelTrucks[0].transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Vehicle1") == 1)
                    {
                        LevelTrucks[0].transform.GetChild(1).gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Vehicle2") == 2)
                    {
                        LevelTrucks[0].transform.GetChild(0).gameObject.SetActive(false);
                    }
                    print("truck[0] doing false");
                    GameController._instance.Controls[3].SetActive(false);
                    GameController._instance.RCCCamera.SetActive(false);
                    GameController._instance.Presentvahicle.SetActive(false);

                    // Shows the firefighting vehicle for the same choice: LevelTrucks[3], [4] or
                    // [5] for vehicles 0, 1 or 2.
                    if (PlayerPrefs.GetInt("Vehicle0") == 0)
                    {
                        LevelTrucks[3].SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Vehicle1") == 1)
                    {
                        LevelTrucks[4].SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Vehicle2") == 2)
                    {
                        LevelTrucks[5].SetActive(true);
                    }

                    // The fire camera and water button take over from the driving camera; pressing
                    // the button leads to waterOn.
                    fireCamera.SetActive(true);
                    WaterButton.SetActive(true);
                    // Sets the bar to 0.2 instead of 0. Controls[3] is now inactive, so the bar
                    // stays there until Controls[3] is shown again or Truckreached turns false,
                    // which resets it to 0 on the next frame. From 0.2, a new run needs (0.9 -
                    // 0.2) / 0.2 = 3.5 seconds.
                    Loading.fillAmount = 0.2f;
                    print("Done");


                }

            }

        }
        else if (!Truckreached)
        {
            // Reset every frame while the truck is not at its target, so leaving the target area
            // throws away any partial progress.
            Loading.fillAmount = 0;
        }

        // This block does not depend on Controls[3] or Truckreached. If both flags are true in the
        // same frame, both blocks add to the one bar, so it fills at 0.4 per second.
        if (Exareached)
        {

            if (!Loading.gameObject.activeInHierarchy)
            {
                Loading.gameObject.SetActive(true);
            }
            Loading.fillAmount += Time.deltaTime * .2f;
            // At 0.9 the bar is hidden and the end camera takes over: cameraNew gets its Animator
            // and Camera enabled, and cameraOld's Camera is disabled.
            if (Loading.fillAmount >= 0.9)
            {
                Loading.gameObject.SetActive(false);


                cameraNew.GetComponent<Animator>().enabled = true;
                cameraNew.GetComponent<Camera>().enabled = true;
                cameraOld.GetComponent<Camera>().enabled = false;
                // Invoke finds the method by its name string and counts scaled time, so renaming
                // complete or pausing time affects when the flag gets set.
                Invoke("complete", 7);
            }
            else if (!Exareached)
            {
                Loading.fillAmount = 0;
            }
        }

    }

    /// <summary>
    /// Called when the player uses the water button. It shows the water effect for the selected
    /// vehicle (Waterfall[0], [1] or [2]), hides the button, shows the progress panel and then
    /// connects the joystick. Vehicle choice 0, 1 or 2 picks Controls[4], [5] or [6] and the
    /// matching array truckControl, truckControl2 or truckControl3.
    /// </summary>
    public void waterOn()
    {
        if (PlayerPrefs.GetInt("Vehicle0") == 0)
        {

            Waterfall[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Vehicle1") == 1)
        {

            Waterfall[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Vehicle2") == 2)
        {

            Waterfall[2].SetActive(true);
        }

        WaterButton.SetActive(false);
        GameController._instance.Progressbarpanel.SetActive(true);
        // Every level block follows one rule: for LevelNo n, the X axis takes element 2n and the Y
        // axis takes element 2n+1. For example, level 3 uses elements [6] and [7]. For a LevelNo
        // outside 0 to 14, no joystick is shown or bound, but the progress panel above is still
        // shown.
        if (GameController._instance.LevelNo == 0)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {

                GameController._instance.Controls[4].SetActive(true);
                // The X and Y axis transforms are the objects the EasyJoystick component moves, so
                // each axis drives a separate part of the truck.
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[0].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[1].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[0].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[1].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[0].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[1].transform;

            }

        }
        if (GameController._instance.LevelNo == 1)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {

                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[2].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[3].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[2].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[3].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[2].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[3].transform;
            }

        }
        // Level 2 uses pair [4] and [5], following the 2n and 2n+1 rule.
        if (GameController._instance.LevelNo == 2)
        {

            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[4].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[5].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[4].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[5].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[4].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[5].transform;
            }

        }
        if (GameController._instance.LevelNo == 3)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[6].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[7].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[6].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[7].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[6].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[7].transform;
            }

        }
        if (GameController._instance.LevelNo == 4)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[8].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[9].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[8].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[9].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[8].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[9].transform;
            }

        }
        if (GameController._instance.LevelNo == 5)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[10].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[11].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[10].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[11].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[10].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[11].transform;
            }

        }
        if (GameController._instance.LevelNo == 6)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[12].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[13].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[12].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[13].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[12].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[13].transform;
            }

        }
        // Start groups level 7 with level 0, but here level 7 gets its own pair, [14] and [15], so
        // the two levels can aim different parts.
        if (GameController._instance.LevelNo == 7)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[14].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[15].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[14].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[15].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[14].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[15].transform;
            }

        }
        if (GameController._instance.LevelNo == 8)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[16].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[17].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[16].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[17].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[16].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[17].transform;
            }

        }
        if (GameController._instance.LevelNo == 9)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[18].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[19].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[18].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[19].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[18].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[19].transform;
            }

        }
        // Level 10 uses pair [20] and [21], even though Start gives it the same setup call as
        // level 4.
        if (GameController._instance.LevelNo == 10)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[20].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[21].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[20].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[21].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[20].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[21].transform;
            }

        }
        if (GameController._instance.LevelNo == 11)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[22].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[23].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[22].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[23].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[22].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[23].transform;
            }

        }
        if (GameController._instance.LevelNo == 12)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[24].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[25].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[24].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[25].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[24].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[25].transform;
            }

        }
        if (GameController._instance.LevelNo == 13)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[26].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[27].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[26].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[27].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[26].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[27].transform;
            }

        }
        // The highest level uses elements [28] and [29], so each of the three truckControl arrays
        // needs at least 30 entries.
        if (GameController._instance.LevelNo == 14)
        {
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Controls[4].SetActive(true);
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl[28].transform;
                GameController._instance.Controls[4].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl[29].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Controls[5].SetActive(true);
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl2[28].transform;
                GameController._instance.Controls[5].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl2[29].transform;
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Controls[6].SetActive(true);
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().XAxisTransform = GameController._instance.truckControl3[28].transform;
                GameController._instance.Controls[6].GetComponent<EasyJoystick>().YAxisTransform = GameController._instance.truckControl3[29].transform;
            }
        }
    }
    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    public void policeSoundOn()
    {
    }
    /// <summary>
    /// Reached through Invoke("complete", 7) from Update. It only sets the static completion flag
    /// on GameController, which other code can poll.
    /// </summary>
    public void complete()
    {
        GameController.comptri = true;
    }
    /// <summary>
    /// f1, f2 and f3 set three levels of fire strength on the legacy particle emitter. f1 gives the
    /// strongest range, 80 to 150, f2 gives 20 to 50, and f3 gives 1 to 5.
    /// </summary>
    public void f1()
    {
        fire.GetComponent<EllipsoidParticleEmitter>().minEmission = 80;
        fire.GetComponent<EllipsoidParticleEmitter>().maxEmission = 150;
    }
    /// <summary>
    /// Turns off the whole fire object instead of just lowering its emission the way f1 to f3 do.
    /// </summary>
    void fireFalse()
    {
        fire.SetActive(false);
    }
    /// <summary>
    /// The middle fire level: emission range 20 to 50.
    /// </summary>
    public void f2()
    {
        fire.GetComponent<EllipsoidParticleEmitter>().minEmission = 20;
        fire.GetComponent<EllipsoidParticleEmitter>().maxEmission = 50;
    }
    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    void fire1False()
    {
    }
    /// <summary>
    /// The weakest fire level. It also turns on the smoke object, which nothing in this class turns
    /// off again.
    /// </summary>
    public void f3()
    {
        fire.GetComponent<EllipsoidParticleEmitter>().minEmission = 1;
        fire.GetComponent<EllipsoidParticleEmitter>().maxEmission = 5;
        smoke.SetActive(true);

    }

    /// <summary>
    /// FindObjectOfType searches the scene on every call to find the GameController whose joystick
    /// is turned on. The progress panel is then shown, as waterOn does.
    /// </summary>
    public void cutternButton()
    {
        FindObjectOfType<GameController>().joystickOn();
        GameController._instance.Progressbarpanel.SetActive(true);
    }
    /// <summary>
    /// bladeRunFalse, bladeRunTrue, duststorm and duststorm1 all have empty bodies, so calling them
    /// has no effect.
    /// </summary>
    public void bladeRunFalse()
    {
    }
    public void bladeRunTrue()
    {
    }
    public void duststorm()
    {
    }
    public void duststorm1()
    {

    }
    /// <summary>
    /// Stops every pedestrian under this object's first child by setting its speed to 0. The loop
    /// runs from 0 to childCount - 1 inclusive, so it does nothing when there are no children. Each
    /// child must carry pedistriansmovementscript, or GetComponent returns null and the assignment
    /// throws. The loop's own i hides the field of the same name.
    /// </summary>
    void StartAnim()
    {
        for(int i = 0; i <= gameObject.transform.GetChild(0).childCount-1; i++)
        {
            gameObject.transform.GetChild(0).GetChild(i).gameObject.GetComponent<pedistriansmovementscript>().speed = 0;
        }
    }
    /// <summary>
    /// Every level from 1 to 14 swaps the placeholder truck for the selected one. LevelNo 0 matches
    /// none of the tests, so for it LevelTrucks[2] stays where it is and no drivable truck is
    /// activated here.
    /// </summary>
    public void startwait()
    {
        print("start start");

        if (GameController._instance.LevelNo == 7)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 1 || GameController._instance.LevelNo == 8)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 2 || GameController._instance.LevelNo == 12)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 3 || GameController._instance.LevelNo == 13)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 4 || GameController._instance.LevelNo == 10)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 5 || GameController._instance.LevelNo == 9)
        {
            truckPosChange();
        }
        if (GameController._instance.LevelNo == 6 || GameController._instance.LevelNo == 11 || GameController._instance.LevelNo == 14)
        {
            truckPosChange();
        }
        // Guarded by skipbool, so calling startwait again still repeats the truck swap above but
        // not this pause.
        if (!skipbool)
        {

            skipbool = true;
            GameController._instance.Skipbtn.SetActive(false);
            // FindGameObjectWithTag only finds active objects and returns null if none has the
            // tag, which the check below handles. Unity throws if the tag is not defined in the
            // project.
            GameObject startCamera = GameObject.FindGameObjectWithTag("Startcamera");
            if (startCamera != null)
            {
                startCamera.SetActive(false);
            }
            print("abc tester");
            // Points GameController's current vehicle at the same drivable truck that
            // truckPosChange just activated. This is what lets Update hide it later through
            // GameController.
            if (PlayerPrefs.GetInt("Vehicle0") == 0)
            {
                GameController._instance.Presentvahicle = LevelTrucks[6];
            }
            else if (PlayerPrefs.GetInt("Vehicle1") == 1)
            {
                GameController._instance.Presentvahicle = LevelTrucks[7];
            }
            else if (PlayerPrefs.GetInt("Vehicle2") == 2)
            {
                GameController._instance.Presentvahicle = LevelTrucks[8];
            }
            // This object's second child stays visible during the pause. StartGame hides it again.
            gameObject.transform.GetChild(1).gameObject.SetActive(true);
            // Objectivelevels is indexed by LevelNo, so it needs an entry for every level.
            GameController._instance.Objectivetxt.text = GameController._instance.Objectivelevels[GameController._instance.LevelNo];
            GameController._instance.Panels[4].SetActive(true);
            // Freezes scaled time: Update's bar, Invoke delays and physics all stop until
            // StartGame, the button of Panels[4], restores timeScale.
            Time.timeScale = 0;

        }
    }
    /// <summary>
    /// Puts the selected drivable truck (LevelTrucks[6], [7] or [8]) at the position and rotation
    /// of LevelTrucks[2], shows it and hides LevelTrucks[2]. A second call copies the same pose
    /// again, because hiding LevelTrucks[2] does not move its transform.
    /// </summary>
    void truckPosChange()
    {
        if (PlayerPrefs.GetInt("Vehicle0") == 0)
        {
            print("000");
            LevelTrucks[6].transform.position = LevelTrucks[2].transform.position;
            LevelTrucks[6].transform.rotation = LevelTrucks[2].transform.rotation;
            LevelTrucks[6].SetActive(true);
            LevelTrucks[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Vehicle1") == 1)
        {
            print("111");
            LevelTrucks[7].transform.position = LevelTrucks[2].transform.position;
            LevelTrucks[7].transform.rotation = LevelTrucks[2].transform.rotation;
            LevelTrucks[7].SetActive(true);
            LevelTrucks[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Vehicle2") == 2)
        {
            print("222");
            LevelTrucks[8].transform.position = LevelTrucks[2].transform.position;
            LevelTrucks[8].transform.rotation = LevelTrucks[2].transform.rotation;
            LevelTrucks[8].SetActive(true);
            LevelTrucks[2].SetActive(false);
        }
    }
    /// <summary>
    /// The button handler for the paused objective panel. Resuming timeScale has to come first so
    /// that the Invoke below and the Update timers can run.
    /// </summary>
    public void StartGame()
    {
        Time.timeScale = 1;
        GameController._instance.Panels[4].SetActive(false);
        GameController._instance.Panels[0].SetActive(true);
        GameController.timestart = true;
        // The level countdown starts from Leveltime[LevelNo], so Leveltime needs an entry for each
        // level number used.
        GameController._instance.timecounter = GameController._instance.Leveltime[GameController._instance.LevelNo];
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        // Activating Controls[3] is the gate that lets Update's truck timer start counting.
        GameController._instance.Controls[3].SetActive(true);

        GameController._instance.RCCCamera.SetActive(true);

        GameController._instance.Collissionbar.SetActive(true);
        // Runs 1 second of scaled time after time resumes, so the cones and the target marker
        // appear just after driving starts.
        Invoke("conesload", 1);
    }
    /// <summary>
    /// Shows the cones and turns on the minimap marker of Reachpos[0]. That object must carry
    /// bl_MiniMapItem, or GetComponent returns null and this throws.
    /// </summary>
    void conesload()
    {
        Cones.SetActive(true);
        Reachpos[0].gameObject.GetComponent<bl_MiniMapItem>().enabled = true;
    }
    /// <summary>
    /// Only activates the end camera. No code in this class calls it.
    /// </summary>
    void EndLevel()
    {
        EndCamera.SetActive(true);
    }
}
