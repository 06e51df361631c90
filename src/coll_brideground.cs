using UnityEngine;

public class coll_brideground : MonoBehaviour {

    /// <summary>
    /// Lowercase "on", so Unity never calls this as a trigger message.
    /// </summary>
    void onTriggerEnter2D( Collider2D colb)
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
