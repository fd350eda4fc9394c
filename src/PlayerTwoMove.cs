/*
 * Player two's controller, read from the P2Horizontal, P2Vertical and P2Attack inputs, using the
 * same sprite-sheet rows, 0.2 column steps, attack row offsets and hatchet spawn points as player
 * one. Unlike player one, health is a per-instance field, nothing happens when it runs out, the
 * camera is not moved, and velocity is cleared only while unpaused. Everything in Update is
 * skipped while MainScript.isPaused is set.
 */
using UnityEngine;

public class PlayerTwoMove : MonoBehaviour {

	
	//Declarations    
    private float currentPhase = 0f;

	public float movementSpeed = 1f;
	public float animationSpeed = 1f;
	public GameObject hatchetModel;
	private float nextPhase = 0.1f;
	private float attackStart = 1f;
	private float attackSpeed = 0.1f;        
	private bool attackProgress = false;
	/// <summary>
	/// Per instance, not static; only rat collisions change it here, and it is otherwise only shown
	/// in the debug label.
	/// </summary>
	public float playerHealth = 100;
	
	void Start () 
    {
		
	}
	
	
	void Update () 
    {
			if(MainScript.isPaused != true)
			{
				// Only a full axis value of 1 or -1 moves and animates; the row gives the facing,
				// and the column advances 0.2 every animationSpeed seconds, wrapping to 0.
				if(Input.GetAxis("P2Horizontal") == 1)
				{
					transform.Translate(new Vector3(0, 0, movementSpeed * -1));
					
					if(nextPhase < Time.time)
					{
						if(currentPhase < 0.8f)
						{
							currentPhase = currentPhase + 0.2f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.75f));
                      
						}
						else
						{
							currentPhase = 0f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.75f));
						}
						
						nextPhase = Time.time + animationSpeed;
					}
				}
				
				if(Input.GetAxis("P2Horizontal") == -1)
				{
					transform.Translate(new Vector3(0, 0, movementSpeed));
					
					if(nextPhase < Time.time)
					{
						if(currentPhase < 0.8f)
						{
							currentPhase = currentPhase + 0.2f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.875f));
                      
						}
						else
						{
							currentPhase = 0f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.875f));
						}
						
						nextPhase = Time.time + animationSpeed;
					}
				}
				
				if(Input.GetAxis("P2Vertical") == 1)
				{
					transform.Translate(new Vector3(movementSpeed * -1, 0, 0));
					
					if(nextPhase < Time.time)
					{
						if(currentPhase < 0.8f)
						{
							currentPhase = currentPhase + 0.2f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.625f));
                      
						}
						else
						{
							currentPhase = 0f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.625f));
						}
						
						nextPhase = Time.time + animationSpeed;
					}
				}
				
				if(Input.GetAxis("P2Vertical") == -1)
				{
					transform.Translate(new Vector3(movementSpeed, 0, 0));
					
					if(nextPhase < Time.time)
					{
						if(currentPhase < 0.8f)
						{
							currentPhase = currentPhase + 0.2f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.5f));
                      
						}
						else
						{
							currentPhase = 0f;
							renderer.material.SetTextureOffset("_MainTex", new Vector2(currentPhase, 0.5f));
						}
						
						nextPhase = Time.time + animationSpeed;
					}
				}
				
				// With no input the column returns to 0 and the row is kept, so the facing
				// survives idling.
				if(Input.GetAxis("P2Vertical") == 0 && Input.GetAxis("P2Horizontal") == 0)
				{
					Vector2 currentTexture = renderer.material.GetTextureOffset("_MainTex");
					currentTexture.x = 0;
					renderer.material.SetTextureOffset("_MainTex", currentTexture);
				}
				
				// Rows are compared exactly because they are only ever set from these literals; an
				// attack row matches none, so a press mid-attack spawns no hatchet.
				if(Input.GetButtonDown("P2Attack"))
				{
					
					Vector2 currentTexture = renderer.material.GetTextureOffset("_MainTex");
					
					if(currentTexture.y == 0.875f) //left
					{
						renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.375f));
						Quaternion hatchetRotation = Quaternion.Euler(new Vector3(0, 40, 0));
						Vector3 hatchetSpawn = transform.position;
						hatchetSpawn.z = hatchetSpawn.z - 0.9f;
						hatchetSpawn.x = hatchetSpawn.x - 1f;
						Instantiate(hatchetModel, hatchetSpawn, hatchetRotation);
						attackStart = Time.time;
						attackProgress = true;
					}
					
					if(currentTexture.y == 0.75f) //right
					{
						renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.25f));
						Quaternion hatchetRotation = Quaternion.Euler(new Vector3(0, 240, 0));
						Vector3 hatchetSpawn = transform.position;
						hatchetSpawn.z = hatchetSpawn.z - 0.1f;
						hatchetSpawn.x = hatchetSpawn.x + 1.5f;
						Instantiate(hatchetModel, hatchetSpawn, hatchetRotation);
						attackStart = Time.time;
						attackProgress = true;
					}
					
					if(currentTexture.y == 0.625f) //down
					{
						renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.125f));
						Quaternion hatchetRotation = Quaternion.Euler(new Vector3(0, -10, 0));
						Vector3 hatchetSpawn = transform.position;
						hatchetSpawn.z = hatchetSpawn.z - 1.4f;
						hatchetSpawn.x = hatchetSpawn.x + 0.1f;
						Instantiate(hatchetModel, hatchetSpawn, hatchetRotation);
						attackStart = Time.time;
						attackProgress = true;
					}
					
					if(currentTexture.y == 0.5f) //up
					{
						renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0f));
						Quaternion hatchetRotation = Quaternion.Euler(new Vector3(0, -200, 0));
						Vector3 hatchetSpawn = transform.position;
						hatchetSpawn.z = hatchetSpawn.z + 0.9f;
						hatchetSpawn.x = hatchetSpawn.x - 0.15f;
						Instantiate(hatchetModel, hatchetSpawn, hatchetRotation);
						attackStart = Time.time;
						attackProgress = true;
					}
					
				}
				
				// Shares currentPhase and nextPhase with walking, so an attack started mid-walk
				// waits out the walk's pending nextPhase before its first step.
				if(attackProgress)
				{
					Vector2 currentDirection = renderer.material.GetTextureOffset("_MainTex");
					
					if(nextPhase < Time.time)
					{
						if(currentPhase < 0.8f)
						{
							currentPhase = currentPhase + 0.2f;
						}
						else
						{
							currentPhase = 0f;
						}
						nextPhase = Time.time + attackSpeed;
					}
					currentDirection.x = currentPhase;
					renderer.material.SetTextureOffset("_MainTex", currentDirection);
							
					// After 0.3 s, adding 0.5 to an attack row returns to the walk row.
					if(Time.time > attackStart + 0.3f)
					{
						currentDirection.y = currentDirection.y % 0.5f + 0.5f;
						renderer.material.SetTextureOffset("_MainTex", currentDirection);
						currentPhase = 0f;
						attackProgress = false;
					}
				}
				
				// Cleared only while unpaused, so during a pause the rigidbody keeps whatever
				// velocity physics gives it.
				rigidbody.velocity = new Vector3(0,0,0);
			}
		
	}
	
	/// <summary>
	/// Draws at the same screen positions as player one's debug labels.
	/// </summary>
	void OnGUI()
	{
		float horizontalKey = 0;
		horizontalKey = Input.GetAxis("P2Horizontal");
		GUI.Label(new Rect(10, 10, 100, 20), horizontalKey.ToString());
		GUI.Label(new Rect(10, 20, 100, 20), currentPhase.ToString());
		GUI.Label(new Rect(10, 30, 100, 20), Time.time.ToString());
        GUI.Label(new Rect(10, 40, 100, 20), playerHealth.ToString());
	}

    void OnTriggerEnter(Collider other)
    {
    }

    /// <summary>
    /// Each rat contact subtracts 20; nothing here checks the result, so health can go below zero.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "EnemyRat")
        {
            playerHealth = playerHealth - 20;
        }
    }
}
