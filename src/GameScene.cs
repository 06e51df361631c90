/*
 * Owns the game-over panel goc. Awake hides it and showPanel reveals it; Retry and Home hide it,
 * clear Obs.gameover and load scene 1 or 0.
 */
using UnityEngine;

public class GameScene : MonoBehaviour 
{
    public static GameScene instance = null;

	public GameObject goc;
    bool callOnce;


	public GameObject startPanel;

    void Awake()
    {

        if (instance == null)
        {
            instance = this;

        }

		goc.SetActive (false);
       
    }

	public void showPanel()
	{
		goc.SetActive (true);
	}


	public void Retry()
	{
		goc.SetActive (false);
		Obs.gameover = false;
		// Time.timeScale survives scene loads, so it is restored here.
		Time.timeScale = 1;
		Application.LoadLevel (1);
	}

	public void Home()
	{
		goc.SetActive (false);
		Obs.gameover = false;
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}

}
