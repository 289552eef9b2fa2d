/*
 * Lets the lifebuoy be dragged and springs it back to its start over 0.5 s on release. Touching
 * the object named lifebuoy2 reveals that sprite, hides this one and notifies Level012Controller.
 */
using UnityEngine;

public class Level012Lifebuoy : MonoBehaviour
{
    Vector3 startPos;
    public bool isDragged;
    Level012Controller controller;

	void Start () 
    {
        startPos = gameObject.transform.localPosition;
        controller = FindObjectOfType<Level012Controller>().GetComponent<Level012Controller>();
	}

    void OnTouchDown(Vector2 pos)
    {
        TweenPosition.Begin(gameObject, 0, gameObject.transform.localPosition);
        // Level012Controller reads isDragged and skips its deck-sliding tween while the lifebuoy
        // is held.
        isDragged = true;
    }

    void OnTouchUp()
    {
        TweenPosition.Begin(gameObject, 0.5f, startPos);
        isDragged = false;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "lifebuoy2")
        {
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.SetActive(false);
            controller.isObjectsToPos();
            col.gameObject.GetComponent<AudioSource>().Play();
        }
    }

	void Update () {
	
	}
}
