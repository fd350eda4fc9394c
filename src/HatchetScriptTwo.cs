using UnityEngine;

/// <summary>
/// Player two's hatchet; renamed "Hatchet" like player one's so enemies count its hits.
/// </summary>
public class HatchetScriptTwo : MonoBehaviour {
	
	private GameObject parentPlayer;
    public float hatchetLife = 1.5f;
	private float creationTime;
	Vector3 creationPosition;
	
	// Use this for initialization
	void Start () {
		creationTime = Time.time;
		parentPlayer = GameObject.Find("PlayerTwo");
		creationPosition = parentPlayer.transform.position;
		name = "Hatchet";
	}
	
	// Update is called once per frame
	void Update () {
		
		// Pins player two in place while this hatchet is alive.
		parentPlayer.transform.position = creationPosition;
		transform.Translate(0.19f, 0, 0);
		transform.Rotate(0, -5.5f, 0);
		if(Time.time > creationTime + hatchetLife) {
			Destroy(gameObject);		
		}
		
	}
}
