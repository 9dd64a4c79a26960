using UnityEngine;

public class Cutscene2Final_script : MonoBehaviour
{

    public GameObject Loading;
    public GameObject playerprefs;//esto es para capturar el objeto del FPS 
    // Use this for initialization
    void Start()
    {
        InstantiatePlayer_script.PuedePausar = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Matches by object name, not tag, so renaming that object breaks the transition.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.name == "ValerieEscaleras")
        {

            // Stay fires every physics step while overlapping, so the load may be requested more
            // than once.
            Application.LoadLevel(30);
        }
    }
}
