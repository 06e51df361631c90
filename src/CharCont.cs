/*
 * Reads keyboard input each frame to push two 2D bodies upward and play a jump sound, and drives
 * on-screen jump and throw buttons. onJump and onThrow apply a force and start a frame-counted
 * cooldown, during which Update hides the matching button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharCont : MonoBehaviour 
{
    public AudioSource jumpin;
    public AudioSource dyin;
    public GameObject playerA;
    public GameObject playerB;
    public static CharCont instance;
    public GameObject jumpbutton;
    public GameObject throwbutton;
    public GameObject t;
    bool jump=false;
    /// <summary>
    /// Starts true, so the throw button stays hidden and counting down for about the first 100
    /// frames.
    /// </summary>
    bool throwbut = true;
    /// <summary>
    /// Static so trigger scripts like coll_brideground can set it without a reference; Start resets
    /// it to true.
    /// </summary>
    public static bool ground = true;
    int jumpCount=0;
    int throwCount = 0;
	// Use this for initialization
	void Start () 
    {
        if(instance == null )
        {
            instance = this;
        }
        ground = true;
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (Input.GetKeyUp(KeyCode.Space))
        {
            playerA.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 400);
            jumpin.Play();
            
        }

        // GetKey fires on every frame the key is held, so this small force builds up while A stays
        // down.
        if (Input.GetKey(KeyCode.A))
        {
            playerB.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.20f );
            jumpin.Play();
            
        }


        if (Input.GetKey(KeyCode.Z))
        {

            Application.LoadLevel(4);
        }

        if (jump == false)
        {
            jumpbutton.SetActive(true);
            

        }
        else
        {
            jumpbutton.SetActive(false);
            // The cooldown counts Update frames, so its length depends on frame rate. onJump
            // leaves jumpCount at 1, and the reset below fires at 101, 100 frames later.
            jumpCount++;
        }
        if (jumpCount > 100)
        {
            jumpbutton.SetActive(true);
            jump = false;
            jumpCount = 0;
        }

        if (throwbut == false)
        {
            throwbutton.SetActive(true);


        }
        else
        {
            throwbutton.SetActive(false);
            throwCount++;
        }
        if (throwCount > 100)
        {
            throwbutton.SetActive(true);
            throwbut = false;
            throwCount = 0;
        }


	}

   


    public void onJump()
    {
        if (jump == false)
        {
            playerA.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 400);
            jump = true;
            jumpCount++;
            jumpin.Play();

        }
        else
        {
            jump = false;

        }

    }


    public void onThrow()
    {
        if (throwbut == false)
        {
            playerB.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.50f);
            throwbut = true;
            throwCount++;

        }
        else
        {
            throwbut = false;

        }

    }






}
