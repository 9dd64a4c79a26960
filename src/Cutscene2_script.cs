using UnityEngine;

public class Cutscene2_script : MonoBehaviour
{

    public GameObject Loading;
    public GameObject playerprefs;//esto es para capturar el objeto del FPS 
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
    /// <summary>
    /// Same name-based check as the Final variant, but this one loads scene 18.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.name == "ValerieEscaleras")
        {

            Application.LoadLevel(18);
        }
    }
}
