/*
 * Flies a thrown hatchet: each frame it moves 0.19 along its local x and turns, holds PlayerOne at
 * its spawn-time position, and is destroyed after hatchetLife seconds; renamed "Hatchet" for enemy
 * hit checks.
 */
using UnityEngine;

public class HatchetScript : MonoBehaviour {
	
	private GameObject parentPlayer;
    public float hatchetLife = 1.5f;
	private float creationTime;
	Vector3 creationPosition;
	
	// Use this for initialization
	void Start () {
		creationTime = Time.time;
		parentPlayer = GameObject.Find("PlayerOne");
		creationPosition = parentPlayer.transform.position;
		name = "Hatchet";
	}
	
	// Update is called once per frame
	void Update () {
		
		parentPlayer.transform.position = creationPosition;
		transform.Translate(0.19f, 0, 0);
		transform.Rotate(0, -5.5f, 0);
		if(Time.time > creationTime + hatchetLife) {
			Destroy(gameObject);		
		}
		
	}
}
