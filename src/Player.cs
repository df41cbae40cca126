using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// the variable that gives the flappy bird game its 'physics i.e. fall
    /// down, and move up when you click
    /// </summary>
    public float force;

    /// <summary>
    /// a reference to the rigid body component attached to the player
    /// </summary>
    private Rigidbody2D Rigidbody;

    /// <summary>
    /// Must be assigned; it is only activated on an Enemy hit.
    /// </summary>
    public GameObject Restart;

    /// <summary>
    /// Time.timeScale survives a scene reload, so it must be reset here after a collision set it to
    /// 0.
    /// </summary>
    void Start()
    {
        //scales the speeds and velocities back to normal
        Time.timeScale = 1f;
        //getting a reference to the rigidbody component on this object,
        //storing it in our private reference variable.
        Rigidbody = GetComponent<Rigidbody2D>();
    }
    
    /// <summary>
    /// GetMouseButtonDown is true only on the frame of the press, so it is read in Update. Setting
    /// velocity rather than adding force gives every tap the same lift, whatever the current fall
    /// speed.
    /// </summary>
    void Update()
    {
        //checking for a mouse click. 
        if (Input.GetMouseButtonDown(0))
        {
            //we are accessing the velocity of our rigidbody and setting a value to
            //it upwards.
            Rigidbody.velocity = Vector2.up * force;
        }
    }

    ///<summary>
    ///uses the unity built in oncollision detection to detect whether a specified
    ///object (in this case whether the player)collides with another object.
    ///</summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        //we have to provide a reference to a gameobject with a specified tag
        //here we provide our tag name to the if statement.
        if (collision.collider.tag == "Enemy")
        {
            //destroys the current object
            Destroy(gameObject);
            //freezes the game
            Time.timeScale = 0f;
            //displays our restart object on the screen
            Restart.SetActive(true);
        }
    }
}
