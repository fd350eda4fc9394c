/*
 * Toggles a dialogue texture on screen when Attack is pressed within 2 units of PlayerOne; OnGUI
 * draws it and the distance only while active.
 */
using UnityEngine;

public class Sign1 : MonoBehaviour {

    private bool signActive = false;
    public GameObject playerOne;
	public GameObject enemy1;
	private float distance;
    public Texture2D Dialogue;
    private float aggroRange = 2f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (playerOne.gameObject.name == "PlayerOne")
        {
            distance = Vector3.Distance(playerOne.transform.position, transform.position);
        }

        // Distance is recomputed only when playerOne is named PlayerOne, otherwise the last value,
        // 0 at first, is used for this 2-unit check.
        if (distance <= aggroRange)
        {
            if (Input.GetButtonDown("Attack"))
            {
                if (signActive == true)
                {
                    signActive = false;
                }
                else
                {
                    signActive = true;
                }
            }
        }
	}

    void OnGUI()
    {
        if (signActive == true)
        {
            GUI.Label(new Rect(60, 520, 900, 350), Dialogue);
            GUI.Label(new Rect(0, 100, 100, 150), distance.ToString());
        }
    }
}
