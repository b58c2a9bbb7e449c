using UnityEngine;

public class Testcharactercontrollerscript : MonoBehaviour
{
		public float maxspeed = 0;
	private bool sliding; //turn this to public if you want toggle to slide.
		private Animator anim;
		private bool grounded = false;
		public Transform groundCheck;//groundcheck
		private float groundradius = 0.2f; //groundradius
		float velocity = 1; //Velocity for the forward speed
		public LayerMask WhatIsGround; // define what you mean by ground
		private bool facingright = true;// is facing right or not??
		public float jumpForce;
		public bool punching; //for punching
		Transform myTransform;
		private bool isDead = false;
		float deathTime;
		public bool collisionDetected = false;
		private bool equipmentCollision;
		float maximum = 1.00E-011f;
		float minimum = 2.00E-011f;
	
		void Start()
		{
			anim = GetComponent<Animator>();
		}

	void OnCollisionEnter2D(Collision2D collider)
	{
		//If this GameObject has the Tag "Player" and it has hit a GameObject with the Tag "Enemy"
	if (this.gameObject.tag == "Player")
		{
			if (collider.transform.tag == "Enemy")
			{
			    //Collision has occurred
			    collisionDetected = true;
			    //Change this GameObject's color to red
			    this.gameObject.renderer.material.color = Color.red;
			    // Launches the player along transform.right rotated -30 degrees about
			    // transform.forward at speed 20, replacing any current velocity.
			    rigidbody2D.velocity = Quaternion.AngleAxis(-30, transform.forward)*transform.right*20;
			}
		}
	
	if (collider.transform.tag == "breakableWall1") {
		// Destroys the first object named after the tag after 1.5 seconds; the wall hit may be a
		// different one with that tag.
		Destroy (GameObject.Find ("breakableWall1"), 1.5f);
		}
	if (collider.transform.tag == "breakableWall2") {
		Destroy (GameObject.Find ("breakableWall2"), 1.5f);
		}
	if (collider.transform.tag == "breakableWall3") {
		Destroy (GameObject.Find ("breakableWall3"), 1.5f);
		}
	

	if (collider.transform.tag == "Deadly") {
			
			this.gameObject.renderer.material.color = Color.red;
			death();
		}

	}
		
	void OnCollisionExit2D(Collision2D collider)
	{
		//If this GameObject has the Tag "Player" and it is no longer hitting a GameObject with the Tag "Enemy"
		if (this.gameObject.tag == "Player")
		{
			if (collider.transform.tag == "Enemy")
			{
				//The collision has ended
				collisionDetected = false;
				//Change this GameObject's color back to white
				this.gameObject.renderer.material.color = Color.white;
			}
		}
	}
		void FixedUpdate() 
		{ 
			// Grounded is true when any collider on WhatIsGround overlaps a 0.2 radius circle at
			// groundCheck.
			grounded = Physics2D.OverlapCircle (groundCheck.position, groundradius, WhatIsGround); //check to see if player is grounded or not?
			anim.SetBool("punching", punching); //punch
			anim.SetBool("Ground", grounded); //grounded
			anim.SetFloat("vSpeed", rigidbody2D.velocity.y); // vertical speed
			anim.SetBool ("Dead", isDead); //dead
			if (isDead && Time.time > deathTime + 1.5f) Application.LoadLevel(2);
			anim.SetBool("collide", collisionDetected); //hit to enemy
			anim.SetBool("slide", sliding);
	
			
				// The axis sign sets facing: positive faces right, negative left, zero keeps the
				// current facing.
				float move = CnControls.CnInputManager.GetAxis("Horizontal");
			anim.SetFloat("Speed", Mathf.Abs(move));

			// Only horizontal speed is overwritten each step, so jump and fall speed come from
			// physics.
			rigidbody2D.velocity = new Vector2(move * maxspeed, rigidbody2D.velocity.y);  
			if (move > 0 && !facingright) //flip according to input
					flip (); //flip the direction
			
			else if (move < 0 && facingright) //flip according to input
					flip ();


	 } //fixedupdate


	/// <summary>
	/// Sets isDead; FixedUpdate loads level 2 1.5 seconds later, once Dead has played.
	/// </summary>
	void death(){
		isDead = true;
		deathTime = Time.time;
	}

		void Update()
		{
			// Jump input is read in Update because a button-down lasts one frame and FixedUpdate
			// can miss it.
			if (grounded && CnControls.CnInputManager.GetButtonDown ("Jump")) {
					anim.SetBool ("Ground", false); //grounded false
					rigidbody2D.AddForce (new Vector2 (0, jumpForce)); //add the forces
				  audio.Play(); //play audio when jumping.
					
			} //if


		}
    void flip()
		{
			facingright = !facingright;
			Vector3 theScale = transform.localScale;
			// Mirroring by negating the x scale also flips child objects such as groundCheck.
			theScale.x *= -1;
			transform.localScale = theScale;
		}


}
