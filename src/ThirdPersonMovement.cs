/*
 * Drives a side-view character each frame. It reads the horizontal axis, faces and moves the
 * CharacterController along X, and feeds gravity and jumps through displacement.y. It also fires
 * animation triggers and flips the player's colour together with the platforms through
 * GameManager. Trigger contacts cost a life and switch off damage until Cooldown, which runs even
 * after game over, re-enables it.
 */
using UnityEngine;

public class ThirdPersonMovement : MonoBehaviour
{
    public float speed = 6f; //X speed
    public float gravity = -9.81f; // force of gravity
    public CharacterController charController;
    public Material playerMaterial;
    public bool isWhite = true;
    public SkinnedMeshRenderer skinnedMeshRenderer;

    public float hitCD = 2f;
    public  bool canDamaged = true;
    public Animator anim;
    public Vector3 displacement;
    public float fallVelocity;
    public float jumpForce;
    public float chrono;

    private void Awake()
    {
        // SetColor below needs this slot-1 material, so it must be fetched first.
        playerMaterial = skinnedMeshRenderer.materials[1];
        SetColor();
        anim = GetComponentInChildren<Animator>();
        chrono = hitCD;
    }
    void Start()
    {
        charController = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
     if (!GameManager.instance.gameOver)
      {
 			float axisVar = Input.GetAxisRaw("Horizontal"); // get the axis with A and D keys

            if (axisVar != 0)
            {
                anim.SetBool("isRunning", true);
            }
            else if (axisVar == 0)
            {
                anim.SetBool("isRunning", false);
            }

            displacement = new Vector3(axisVar, 0, 0);
            // Y is still zero here because gravity is applied afterwards, so facing stays
            // horizontal.
            charController.transform.LookAt(charController.transform.position + displacement);
            // Gravity runs before Jump so a grounded jump overwrites the downward value.
            SetGravity();

            Jump();


            if (Input.GetKeyDown(KeyCode.Space))
            {
                anim.SetTrigger("Jump");
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                anim.SetTrigger("Dance");
            }
            // The whole vector, Y included, is scaled by speed, so jumpForce 2 with speed 6 rises
            // at 12 units per second.
            charController.Move(displacement * speed * Time.deltaTime);

            if (Input.GetKeyDown(KeyCode.S))
            {
                isWhite = !isWhite;
                SetColor();
                GameManager.instance.TogglePlatforms();
            }
        }
        Cooldown();
    }

    public void Jump()
    {
        if (charController.isGrounded && Input.GetButton("Jump"))
        {
            fallVelocity = jumpForce;
            displacement.y = fallVelocity;
        }
    }

    public void SetGravity()
    {
        if (charController.isGrounded)
        {
            // While grounded, a small downward push (about -0.16 at 60 fps) is kept instead of
            // accumulating.
            fallVelocity = gravity * Time.deltaTime;
            displacement.y = fallVelocity;
        }
        else
        {
            fallVelocity += gravity * Time.deltaTime;
            displacement.y = fallVelocity;
        }
    }

    public void SetColor()
    {
        playerMaterial.color = isWhite ? Color.white : Color.black;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (canDamaged)
        {
            if (other.CompareTag("Enemy"))
            {
                GameManager.instance.LifeLost();
                Debug.Log("ouch");
                
                canDamaged = false;
			}
        }
        // This check ignores canDamaged, so falling costs a life even during the cooldown.
        if (other.CompareTag("BottomLimit"))
        {
            Debug.Log("bottom limit hit");
            charController.enabled = false;
            GameManager.instance.Respawn();
            GameManager.instance.LifeLost();
            canDamaged = false;
        }
    }

    public void Cooldown()
    {
        // Once damage is off, chrono counts down from hitCD. At zero the else branch resets it and
        // re-enables damage, which is about 2 seconds by default.
        if (chrono > 0 && canDamaged == false)
        {
            chrono = chrono - Time.deltaTime;
            Debug.Log("inside ifcd");
        }
        else
        {
            chrono = hitCD;
            canDamaged = true;

        }
    }

}
