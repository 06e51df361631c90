/*
 * Awake starts a coroutine that hides a, b and c one second apart, then loads scene 1 two seconds
 * later, five seconds in all.
 */
using UnityEngine;
using System.Collections;

public class Cutscene : MonoBehaviour 
{
    public GameObject a;
    public GameObject b;
    public GameObject c;
    public GameObject d;
	// Use this for initialization
    void Awake()
    {
        StartCoroutine(cutsceneA());

    }
	void Start () 
    {
       
	}
	
	// Update is called once per frame
	void Update () 
    {
        
	}

    IEnumerator cutsceneA()
    {
        // WaitForSeconds uses scaled time, so the sequence stalls while Time.timeScale is zero.
        yield return new WaitForSeconds(1);
        a.SetActive(false); 
        yield return new WaitForSeconds(1);
        b.SetActive(false);
        yield return new WaitForSeconds(1);
        c.SetActive(false);
        
        yield return new WaitForSeconds(2);
        Application.LoadLevel(1);

    }
}
