using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the rescue level's panels, controls and timer. LevelManager1 drives it: the LM calls set
/// the level up, StartGame starts the countdown and complete raises comptri.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController _instance;
    public static bool timestart;
    public static bool comptri;

    public int LevelNo;
    public GameObject Skipbtn;
    public GameObject Presentvahicle;
    public GameObject RCCCamera;
    public GameObject Collissionbar;
    public GameObject Progressbarpanel;
    /// <summary>
    /// 0 the HUD, 1 level complete, 2 time up, 4 the objective.
    /// </summary>
    public GameObject[] Panels;
    /// <summary>
    /// 3 the driving controls; 4, 5 and 6 the hose joysticks of vehicle choices 0, 1 and 2.
    /// </summary>
    public GameObject[] Controls;
    /// <summary>
    /// Each level group's environment: LMn shows element n-1.
    /// </summary>
    public GameObject[] Environments;
    public Text Objectivetxt;
    public string[] Objectivelevels;
    public float[] Leveltime;
    public float timecounter;
    /// <summary>
    /// The hose aim transforms of vehicle choices 0, 1 and 2, two a level (2*LevelNo and
    /// 2*LevelNo+1).
    /// </summary>
    public GameObject[] truckControl;
    public GameObject[] truckControl2;
    public GameObject[] truckControl3;

    void Awake()
    {
        _instance = this;
    }

    void Update()
    {
        if (timestart)
        {
            timecounter -= Time.deltaTime;
            if (timecounter <= 0)
            {
                timecounter = 0;
                timestart = false;
                Panels[2].SetActive(true);
            }
        }
        if (comptri)
        {
            comptri = false;
            timestart = false;
            Panels[1].SetActive(true);
        }
    }

    /// <summary>
    /// Skips the intro: hides the level's start cameras.
    /// </summary>
    public void Skipanim()
    {
        LevelManager1._inst.StartCameras.SetActive(false);
    }

    public void LM1()
    {
        Environments[0].SetActive(true);
    }

    public void LM3()
    {
        Environments[2].SetActive(true);
    }

    public void LM4()
    {
        Environments[3].SetActive(true);
    }

    public void LM5()
    {
        Environments[4].SetActive(true);
    }

    public void LM6()
    {
        Environments[5].SetActive(true);
    }

    public void joystickOn()
    {
        Controls[4].SetActive(true);
    }
}
