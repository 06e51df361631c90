/*
 * On any 2D trigger entry, destroys player, hides playerb, plays sound b, spawns parti at both
 * positions and shows the game-over panel through GameScene.instance.
 */
using UnityEngine;



public class Obs : MonoBehaviour 
{
    public AudioSource b;
    public GameObject player;
    public GameObject playerb;
    public GameObject parti;
    public static bool gameover;
    public static int a;
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        
	}

    void OnTriggerEnter2D()
    {
        if (player == null) return;
        Destroy(player);
        playerb.SetActive(false);
        Debug.Log("Trigger");
        b.Play();
        // player can still be read here because Destroy takes effect at the end of the frame.
        Instantiate(parti, new Vector3(player.transform.position.x , player.transform.position.y , 0), Quaternion.identity);
        Instantiate(parti, new Vector3(playerb.transform.position.x, playerb.transform.position.y, 0), Quaternion.identity);
        GameScene.instance.showPanel();
    }
}
