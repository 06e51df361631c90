/*
 * Sets CharCont.ground true when the entering object is named floor, otherwise false.
 */
using UnityEngine;

public class coll_brideground : MonoBehaviour {

    void OnTriggerEnter2D( Collider2D colb)
    {
        if (colb.gameObject.name =="floor" )
        {
            CharCont.ground = true;
        }
        else
        {
            CharCont.ground = false;
        }
    }
}
