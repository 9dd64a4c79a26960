/*
 * Intro scene: reads the saved Avanzar progress value, allows pausing, and after a short delay
 * loads a level chosen from that value.
 */
using UnityEngine;

public class Cutscene1_script : MonoBehaviour
{//INTRO

    public GameObject playerprefs;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetFloat("Avanzar") <= 8)
        {
            playerprefs.SetActive(true);
        }
        InstantiatePlayer_script.PuedePausar = true;
        Invoke("CargaEscena", 100 * Time.deltaTime);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void CargaEscena()
    {
        // Values up to 9, including the default 0 when the key is missing, load level 18; exactly
        // 10 loads 12; any other value, such as 11, loads nothing.
        if(PlayerPrefs.GetFloat("Avanzar") <= 9)
        {
            Application.LoadLevel(18);
        }
        if (PlayerPrefs.GetFloat("Avanzar") == 10)
        {
            Application.LoadLevel(12);
        }
    }
}
