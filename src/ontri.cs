using UnityEngine;

public class ontri : MonoBehaviour {

    /// <summary>
    /// Any trigger contact loads scene 3.
    /// </summary>
    void OnTriggerEnter2D() {
        Debug.Log("Trigger");

        Application.LoadLevel(3);

    }

	// Use this for initialization
    void Start () {
	

	}

	// Update is called once per frame
    void Update () {

	}
	

}
