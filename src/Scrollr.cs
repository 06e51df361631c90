using UnityEngine;

public class Scrollr : MonoBehaviour 
{
    private float scrollSpeed;
    private int count;

    private Vector3 StartPosition;
    // Use this for initialization
	void Start () 
    {

        // Each object starts at its own random drift speed, so layers move apart.
        scrollSpeed = Random.Range(0.0001f, 0.5f);

    }
	
	// Update is called once per frame
	void Update () 
    {
        count++;
        transform.Translate(Vector3.right * scrollSpeed * Time.deltaTime);

        // Every 101 frames the speed rises by 0.2, so drift keeps speeding up over time.
        if(count> 100)
        {
            count = 0;
            scrollSpeed = scrollSpeed + 0.2f;
        }
	}
}
