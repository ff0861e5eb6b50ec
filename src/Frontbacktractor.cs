/*
 * Toggles the tractor between two control modes on each Changecontrol call. The joystick's
 * visibility is the only record of which mode is current.
 */
using UnityEngine;

public class Frontbacktractor : MonoBehaviour
{
    public GameObject Tractor, Joystick;
    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// Tractor must carry both FrontArrow and RearArron. A visible joystick goes with RearArron
    /// enabled.
    /// </summary>
    public void Changecontrol()
    {
        if (Joystick.activeInHierarchy)
        {
            Tractor.GetComponent<FrontArrow>().enabled = true;
            Tractor.GetComponent<RearArron>().enabled = false;
            Joystick.SetActive(false);
        }
        else if (!Joystick.activeInHierarchy)
        {
            Tractor.GetComponent<FrontArrow>().enabled = false;
            Tractor.GetComponent<RearArron>().enabled = true;
            Joystick.SetActive(true);

        }
    }
}
