using UnityEngine;
using System.Collections;

public class Blink : MonoBehaviour 
{
    //this script controls the blinking effect of the flag on the main scene

    public SpriteRenderer panel;
    public SpriteRenderer flag;


	// Use this for initialization
	void Start () {
        // Every 0.8 seconds the flag is hidden for 0.4 seconds, so it is off half of each cycle.
        InvokeRepeating("Blinker", 0, 0.8f);
	}

    void Blinker()
    {
        StartCoroutine(ToBlink());
    }

    IEnumerator ToBlink()
    {
        flag.enabled = false;
        yield return new WaitForSeconds(0.4f);
        flag.enabled = true;
    }
}
