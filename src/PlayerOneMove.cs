/*
 * Drives player one from the Horizontal, Vertical and Attack inputs: full-value axes translate the
 * player and pick a sprite-sheet row, with columns stepped by 0.2 over time, and Attack lowers the
 * row by 0.5 and spawns a hatchet toward the facing. Health is static and shared; below 0.1 the
 * player is parked at (0,100,0), a marker and fallen model mark the spot, and the camera freezes
 * until health rises again. The camera otherwise follows every frame, and all input is skipped
 * while MainScript.isPaused is set.
 */
using UnityEngine;

public class PlayerOneMove : MonoBehaviour {

	
	//Declarations    
    private float currentPhase = 0f;

    /// <summary>
    /// Static, so every instance shares one value; P1Corpse raises it through ressurect, and Update
    /// reads it each frame to disable or restore the player.
    /// </summary>
    public static float playerHealth = 100;

	public float movementSpeed = 1f;
	public float animationSpeed = 1f;
	public GameObject hatchetModel;
	/// <summary>
	/// Time after which the sprite column may advance; walking sets it animationSpeed ahead and
	/// attacking attackSpeed ahead, and both share currentPhase.
	/// </summary>
	private float nextPhase = 0.1f;
	private float attackStart = 1f;
	private float attackSpeed = 0.1f;        
	private bool attackProgress = false;
    public GameObject exMark;
    private GameObject droppedMark;
    private bool playerDisabled = false;
    public GameObject fallenModel;

    private Camera gameCam;
    private Vector3 lastCamPos;
    private Vector3 lastPlayerPos;

    void Start()
    {
        gameCam = Camera.main;
    }

    /// <summary>
    /// Adds 50 with no cap and does not revive by itself: the disabled branch of Update restores
    /// the player once health exceeds 0.1, e.g. -20 becomes 30.
    /// </summary>
    public void ressurect()
    {
        playerHealth = playerHealth + 50;
    }
	
	void Update () 
    {
        // While disabled, the camera and fallen model are held at the positions saved at death,
        // every frame.
        if (playerDisabled == true)
        {
            gameCam.transform.position = lastCamPos;
            fallenModel.transform.position = lastPlayerPos;
            if (playerHealth > 0.1f)
            {
                playerDisabled = false;
                Destroy(droppedMark);
                transform.position = lastPlayerPos;
                fallenModel.transform.position = new Vector3(0,100,0);
            }
        }
        else
        {
            Vector3 previousPlayerPos = transform.position;
            // The camera follows at a fixed y of -19, 17 units back on z.
            Vector3 newCameraTransform = new Vector3(previousPlayerPos.x, -19, transform.position.z - 17);
            
            gameCam.transform.position = newCameraTransform;
        }

			// Velocity is cleared every frame, paused or not, so only the Translate calls below
			// move the player.
			rigidbody.velocity = new Vector3(0,0,0);
			
			if(MainScript.isPaused != true && playerDisabled == false)
			{
                // Positions are saved before the player is moved to (0,100,0), since revival and
                // the marker need them; the marker sits at y -32 under the spot.
                if (playerHealth < 0.1f)
                {

                    lastCamPos = gameCam.transform.position;
                    lastPlayerPos = transform.position;
                    gameObject.transform.position = new Vector3(0,100,0);
                    droppedMark = (GameObject)Instantiate(exMark, new Vector3(lastPlayerPos.x, -32, lastPlayerPos.z), transform.rotation);
                    playerDisabled = true;
                    
                }
				// Only a full axis value of 1 or -1 moves and animates; each direction owns one
				// sheet row, its column advancing 0.2 every animationSpeed seconds and wrapping to
				// 0.
				if(Input.GetAxis("Horizontal") == 1)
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
				
				if(Input.GetAxis("Horizontal") == -1)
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
				
				if(Input.GetAxis("Vertical") == 1)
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
				
				if(Input.GetAxis("Vertical") == -1)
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
				
				// With no input the column returns to 0 but the row stays, keeping the last
				// facing.
				if(Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
				{
					Vector2 currentTexture = renderer.material.GetTextureOffset("_MainTex");
					currentTexture.x = 0;
					renderer.material.SetTextureOffset("_MainTex", currentTexture);
				}
				
				if(Input.GetButtonDown("Attack"))
				{
					
					// Exact float compares work because rows are only set from these literals; an
					// attack row such as 0.375 matches none, so a press during an attack spawns
					// nothing.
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
				
				// Runs on every unpaused frame until 0.3 s after the press, stepping columns every
				// attackSpeed seconds.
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
							
					// After 0.3 s the row is lifted by 0.5, e.g. 0.375 to 0.875, returning to the
					// walk row of the same facing; a walk row set during the attack stays.
					if(Time.time > attackStart + 0.3f)
					{
						currentDirection.y = currentDirection.y % 0.5f + 0.5f;
						renderer.material.SetTextureOffset("_MainTex", currentDirection);
						currentPhase = 0f;
						attackProgress = false;
					}
				}
				
			}
		
	}
	
	/// <summary>
	/// Debug readout of the axis, frame column, time and health.
	/// </summary>
	void OnGUI()
	{
		float horizontalKey = 0;
		horizontalKey = Input.GetAxis("Horizontal");
		GUI.Label(new Rect(10, 10, 100, 20), horizontalKey.ToString());
		GUI.Label(new Rect(10, 20, 100, 20), currentPhase.ToString());
		GUI.Label(new Rect(10, 30, 100, 20), Time.time.ToString());
        GUI.Label(new Rect(10, 40, 100, 20), playerHealth.ToString());
	}

    /// <summary>
    /// Door triggers teleport the player between fixed points, chosen by collider name.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "House1OutsideDoor")
        {
            transform.position = new Vector3(143, -34, -17);
        }
        if (other.name == "House1InsideDoor")
        {
            transform.position = new Vector3(39, -34, 15);
        }
    }

    void OnCollisionEnter(Collision other)
    {
        // Each rat contact costs 20, so five from 100 reach 0 and the next unpaused Update
        // disables the player.
        if (other.gameObject.name == "EnemyRat")
        {
            playerHealth = playerHealth - 20;
        }
    }
}
