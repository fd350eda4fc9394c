using UnityEngine;

/// <summary>
/// Hops toward PlayerOne when within aggroRange: a jump starts once Time.time passes nextJump (2 s
/// at first), rises 0.2 per frame until y exceeds -33, then waits 0.5 s while falling 0.1 per frame
/// down to y -35. Hatchet hits cost 10 of its 80 health, so eight hits destroy it; the red flash
/// fades back up by 0.05 per channel each frame.
/// </summary>
public class SlimeBehaviour : MonoBehaviour {
	
	//Declarations
	public GameObject playerOne;
	public GameObject enemy1;
	private float distance;
	public float aggroRange;
	public float enemyHealth = 80;
    private Color colourFade;
	private bool jumping = false;
	private float nextJump = 2f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		float playerOneX = playerOne.transform.position.x;
		float playerOneZ = playerOne.transform.position.z;
		
        if (playerOne.gameObject.name == "PlayerOne")
        {
            distance = Vector3.Distance(playerOne.transform.position, transform.position);
        }
		
		if (distance <= aggroRange)
        {
			Vector3 moveToTarget = new Vector3(playerOneX, -35, playerOneZ);
			
			// Moves toward the player only while rising; the target's y of -35 also pulls it 3%
			// toward the ground during the rise.
			if(jumping == true)
				transform.position = Vector3.Lerp(transform.position, moveToTarget, 0.03f);
		}

        rigidbody.velocity = new Vector3(0, 0, 0);
		
		if(enemyHealth < 0.1f)
			Destroy(gameObject);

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
		
		// After landing, nextJump is 0.5 s ahead, so jumping stays false until then.
		if(Time.time > nextJump)
		{
			jumping = true;
		}
		
		if(jumping == true)
		{
			transform.Translate(new Vector3(0, 0.2f, 0));
			
			if(transform.position.y > -33)
			{
				jumping = false;
				nextJump = Time.time + 0.5f;
			}
		}
		
		// Falls only while above -35, which stops it near the same height the chase targets.
		if(jumping == false)
		{
			if(transform.position.y > -35)
			{
				transform.Translate(new Vector3(0, -0.1f, 0));
			}
		}
	}
    

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "Hatchet")
        {
            renderer.material.SetColor("_Color", Color.red);
            enemyHealth = enemyHealth - 10;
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
