/*
 * Lets player two revive player one: each frame it measures player two's distance to this object,
 * and a P2Attack press within 2 units calls ressurect, adding 50 health; OnGUI shows the distance.
 */
using UnityEngine;

public class P1Corpse : MonoBehaviour {

    public GameObject playerOne;
    public GameObject playerTwo;
    private float distance;
    private float aggroRange = 2f;
	
	// Update is called once per frame
	void Update () {

        distance = Vector3.Distance(transform.position, playerTwo.transform.position);

        if (distance <= aggroRange)
        {
            if (Input.GetButtonDown("P2Attack"))
            {
                playerOne.GetComponent<PlayerOneMove>().ressurect();
            }
        }
	}

    void OnGUI()
    {
        GUI.Label(new Rect(10, 300, 100, 20), distance.ToString());
    }
}
