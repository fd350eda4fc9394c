using UnityEngine;

/// <summary>
/// Debug readout: each frame measures the distance to PlayerOne, and OnGUI shows it, adding "In
/// Range" when it is within aggroRange.
/// </summary>
public class enemyAggro : MonoBehaviour {
	
	//Declarations
	public GameObject playerOne;
	public GameObject enemy1;
	private float distance;
	public float aggroRange;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
        if (playerOne.gameObject.name == "PlayerOne")
        {
            distance = Vector3.Distance(playerOne.transform.position, transform.position);
        }
		
	}
	void OnGUI()
	{
		GUI.Label(new Rect(0, 100, 100, 150), distance.ToString());
		
		if (distance <= aggroRange)
			GUI.Label(new Rect(0, 150, 100, 150), "In Range");
		
	}
}
