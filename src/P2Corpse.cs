/*
 * Each frame measures the distance from player one to this object and checks for a P2Attack press
 * while within 2 units.
 */
using UnityEngine;

public class P2Corpse : MonoBehaviour {

    public GameObject playerOne;
    public GameObject playerTwo;
    private float distance;
    private float aggroRange = 2f;
	
	// Update is called once per frame
	void Update () {

        distance = Vector3.Distance(playerOne.transform.position, transform.position);

        if (distance <= aggroRange)
        {
            if (Input.GetButtonDown("P2Attack"))
            {
                
            }
        }
	}
}
