using UnityEngine;

public class bridecol : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        Debug.Log("Update");
	}

    void OnTriggerEnter2D()
    {
        Debug.Log("Trigger");
        // After the first overlap the collider turns solid, so later contacts collide instead of
        // triggering.
        GetComponent<Collider2D>().isTrigger = false;

    }
}
