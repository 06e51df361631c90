using UnityEngine;

public class StartScene : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}



    public void onStartClick()
    {

        
        // Goes to scene 3, the scene ontri also loads.
        Application.LoadLevel(3);
    }

    public void onExitClick()
    {

        Application.Quit();
   
    }

   

}
