using UnityEngine;

public class Loader : MonoBehaviour
{
    //this script loads the main scene when the game is started
    void Awake()
    {
        // Loads the scene at build index 1, so the main scene must sit at that index.
        Application.LoadLevel(1);
    } 
}
