/*
 * Feeds an Animator on each physics step with the grounded state, the isDouble flag and the
 * vertical velocity.
 */
using UnityEngine;

public class idle : MonoBehaviour {
	public Texture2D texx;
	public Texture2D tex;
	private Animator anim;
	private bool isGrounded;
	private bool isDown;
	private bool isDouble;
	public Transform groundCheck;
	public LayerMask whatIsGround;
	public float maxSpeed = 10f;
	bool isFacingRight = true;
	private float groundRadius = 0.2f;
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	void FixedUpdate () {
		// OverlapCircle returns a collider on whatIsGround within 0.2 units of groundCheck, or
		// null; the implicit conversion turns that into true or false.
		isGrounded = Physics2D.OverlapCircle (groundCheck.position, groundRadius, whatIsGround);
		anim.SetBool ("Ground",isGrounded);
		anim.SetBool("Double",isDouble);
		anim.SetFloat ("vSpeed", rigidbody2D.velocity.y);
		
		if(isGrounded== true){
			if (isDown == false) {
			}
		}
	}
	
	void Flip ()
	{
		// Switch the way the player is labelled as facing.
		isFacingRight = !isFacingRight;
		
		// Multiply the player's x local scale by -1.
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}

}
