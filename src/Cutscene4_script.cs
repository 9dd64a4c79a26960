using UnityEngine;

public class Cutscene4_script : MonoBehaviour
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
    void OnTriggerEnter(Collider other)
    {
        // Shows Loading first, then loads scene 5.
        if (other.name == "Cutscene4_NinaEnfadada")
        {

            Loading.SetActive(true);
            Application.LoadLevel(5);
        }
    }
}
