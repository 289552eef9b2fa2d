/*
 * Drag behaviour for a core: while held it is kinematic, and on release it glides back to where
 * the drag began and falls again, unless it has touched a slot whose name contains "coreCol". In
 * that case it locks into the slot and reports to Level012Controller.
 */
using UnityEngine;

public class Level012Core : MonoBehaviour {
    Vector3 startPos;
    bool isCollision;  
    Level012Controller controller;

	void Start () 
    {
        controller = FindObjectOfType<Level012Controller>().GetComponent<Level012Controller>();
	}

    void OnTouchDown(Vector2 pos)
    {
        // Cancels a pending enableRigibody from an earlier release, so physics stays off while the
        // core is held.
        CancelInvoke();
        gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        startPos = gameObject.transform.localPosition;

        // The object named core is pulled to z -1 at once; other cores keep their z.
        if (gameObject.name == "core")
        {
            TweenPosition.Begin(gameObject, 0, new Vector3(gameObject.transform.localPosition.x,
                                                           gameObject.transform.localPosition.y,
                                                           -1));
        }
        else
        {
            TweenPosition.Begin(gameObject, 0, new Vector3(gameObject.transform.localPosition.x, 
                                                           gameObject.transform.localPosition.y, 
                                                           gameObject.transform.localPosition.z));
        }
    }

    void OnTouchUp()
    {

        if (isCollision)
            return;

        TweenPosition.Begin(gameObject, 0.5f, startPos);
        // Physics returns at 0.6 s, just after the 0.5 s return tween ends.
        Invoke("enableRigibody", 0.6f);
    }
    void enableRigibody()
    {
        gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
        gameObject.GetComponent<AudioSource>().Play();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("coreCol"))
        {
            isCollision = true;
            // Turning off its own collider and hiding the slot means a core fills one slot only
            // once; the slot goes inactive before isObjectsToPos counts.
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
            TweenPosition.Begin(gameObject, 0.1f, new Vector3(col.gameObject.transform.localPosition.x,
                                                            col.gameObject.transform.localPosition.y, 0));
            col.gameObject.SetActive(false);
            controller.isObjectsToPos();
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

	void Update () {
	
	}
}
