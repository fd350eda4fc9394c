using UnityEngine;

/// <summary>
/// Owns the global pause flag that the player scripts check every frame.
/// </summary>
public class MainScript : MonoBehaviour {

    //Declarations
    public static bool isPaused = false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Pause"))
        {
            if (isPaused == false)
            {
                // Each press of Pause flips the flag.
                isPaused = true;
            }
            else
            {
                isPaused = false;
            }
        }
	}
}
