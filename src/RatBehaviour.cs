/*
 * Chases PlayerOne while within aggroRange by moving 3% of the remaining way each frame toward its
 * x and z at y -35. A Hatchet hit costs 10 health (two hits from 20), spawns a blood splat and
 * tints it red, and Update fades each colour channel back up by 0.05 per frame. It is destroyed
 * once health drops below 0.1.
 */
using UnityEngine;

public class RatBehaviour : MonoBehaviour {
	
	//Declarations
	public GameObject playerOne;
	public GameObject enemy1;
	private float distance;
	public float aggroRange;
	public float enemyHealth = 20;
    private Color colourFade;
    public GameObject BloodSplat;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		float playerOneX = playerOne.transform.position.x;
		float playerOneZ = playerOne.transform.position.z;
		
        // Distance is only recomputed when playerOne is named PlayerOne; otherwise the last value
        // stays, 0 at first, which counts as in range.
        if (playerOne.gameObject.name == "PlayerOne")
        {
            distance = Vector3.Distance(playerOne.transform.position, transform.position);
        }
		
		if (distance <= aggroRange)
        {
			Vector3 moveToTarget = new Vector3(playerOneX, -35, playerOneZ);
			
			transform.position = Vector3.Lerp(transform.position, moveToTarget, 0.03f);
		}

        rigidbody.velocity = new Vector3(0, 0, 0);
		
		if(enemyHealth < 0.1f)
			Destroy(gameObject);

        // Red (1,0,0) reaches white after 20 frames as green and blue each gain 0.05 per frame;
        // channels already at 1 are left alone.
        colourFade = renderer.material.GetColor("_Color");

        if (colourFade.r < 1)
        {
            colourFade.r += 0.05f;
        }
        if (colourFade.g < 1)
        {
            colourFade.g += 0.05f;
        }
        if (colourFade.b < 1)
        {
            colourFade.b += 0.05f;
        }

        renderer.material.SetColor("_Color", colourFade);
	}
    

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "Hatchet")
        {
            renderer.material.SetColor("_Color", Color.red);
            enemyHealth = enemyHealth - 10;
            Instantiate(BloodSplat, transform.position, Quaternion.identity);
        }
        
    }

	void OnGUI()
	{
        
		GUI.Label(new Rect(0, 250, 100, 150), enemyHealth.ToString());
        colourFade = renderer.material.GetColor("_Color");
        GUI.Label(new Rect(0, 260, 100, 150), colourFade.r.ToString());
        GUI.Label(new Rect(0, 270, 100, 150), colourFade.g.ToString());
        GUI.Label(new Rect(0, 280, 100, 150), colourFade.b.ToString());
        GUI.Label(new Rect(0, 290, 100, 150), colourFade.a.ToString());
	}
}
