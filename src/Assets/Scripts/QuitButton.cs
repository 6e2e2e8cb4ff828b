using UnityEngine;

public class QuitButton : MonoBehaviour 
{
    //this script is used for the quit button in the main scene

    void Update() 
    {
        if (Input.GetKeyDown("escape")) 
        {
            // Application.Quit does nothing in the editor, only in a built player.
            Application.Quit();
        }
    }

    void OnMouseDown() 
    {
        Application.Quit();
    }
}
