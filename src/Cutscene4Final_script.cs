/*
 * Enables playerprefs when the saved Avanzar value is 8 or less, allows pausing, and loads level
 * 31 when the object named Cutscene4_NinaEnfadada enters this trigger.
 */
using UnityEngine;

public class Cutscene4Final_script : MonoBehaviour
{

    public GameObject Loading;
    public GameObject playerprefs;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetFloat("Avanzar") <= 8)
        {
            playerprefs.SetActive(true);
        }
        InstantiatePlayer_script.PuedePausar = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Cutscene4_NinaEnfadada")
        {
            Application.LoadLevel(31);
        }
    }
}
