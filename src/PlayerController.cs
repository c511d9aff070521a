/*
 * Reads arrow keys every frame while controls are enabled. Left and right apply opposite torque to
 * this body. Holding up switches the speed of the SurfaceEffector2D found at Start from normal to
 * boost. Death calls DisableControls to stop all of this.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
  [SerializeField] float torqueAmaount = 1f;
  [SerializeField] float boostSpeed = 30f;
   [SerializeField] float normalSpeed = 20f;


    Rigidbody2D rb2d;

    SurfaceEffector2D surfaceEffector2D;
    bool canMove  = true;
    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        surfaceEffector2D = FindObjectOfType<SurfaceEffector2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (canMove == true)
        {
            
        
RotatePlayer();
RespondToBoost();
        }
        
    }

    public void DisableControls()
    {
        // Nothing sets this back, and the effector keeps whichever speed RespondToBoost last set.
        canMove = false;
    }

    private void RespondToBoost()
    {
        if(Input.GetKey (KeyCode.UpArrow))
        surfaceEffector2D.speed = boostSpeed;
        else
        {
            surfaceEffector2D.speed = normalSpeed;
        }
       
    }

    void RotatePlayer()
    {
        // Left is checked first, so it wins when both keys are held.
        if(Input.GetKey (KeyCode.LeftArrow))
        {
            rb2d.AddTorque(torqueAmaount);
        }


       else if(Input.GetKey (KeyCode.RightArrow))
        {
              rb2d.AddTorque(-torqueAmaount);

        }
        
    }

    
}
