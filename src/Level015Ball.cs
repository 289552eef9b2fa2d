/*
 * Moves the ball on the desk. Level015Desk sets one swipe flag, and Update slides the ball 0.05
 * per frame that way until it enters a trigger whose name contains "button". There it stops 0.4
 * short of the button on the axis of travel, clears every flag and clears the desk's isRunning so
 * a new swipe is accepted. Entering the object named exit deactivates the desk controller, spins
 * and shrinks the desk, and opens the exit.
 */
using UnityEngine;

public class Level015Ball : MonoBehaviour
{
    public GameObject audioCol;
    public GameObject toolboxAudio;
    public GameObject desk;
    public bool isSwipeRight;
    public bool isSwipeLeft;
    public bool isSwipeTop;
    public bool isSwipeBottom;

    Level015Desk deskController;
    /// <summary>
    /// Cached in Start and played on every button stop.
    /// </summary>
    AudioSource colisSource;
    void Start()
    {
        deskController = FindObjectOfType<Level015Desk>().GetComponent<Level015Desk>();
        colisSource = audioCol.GetComponent<AudioSource>();
    }
    /// <summary>
    /// Triggers are matched by name: any name containing "button" is a stop, and only the exact
    /// name "exit" ends the level.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("button"))
        {
            if (isSwipeRight)
            {
                // Moving right into a button at x 2.0, the ball settles at x 1.6 over 0.1 s,
                // keeping its own y and taking the button's z.
                TweenPosition.Begin(gameObject, 0.1f, new Vector3(col.gameObject.transform.localPosition.x - 0.4f,
                                                                  gameObject.transform.localPosition.y,
                                                                  col.gameObject.transform.localPosition.z));
            }
            if (isSwipeLeft)
            {
                TweenPosition.Begin(gameObject, 0.1f, new Vector3(col.gameObject.transform.localPosition.x + 0.4f,
                                                                  gameObject.transform.localPosition.y,
                                                                  col.gameObject.transform.localPosition.z));
            }
            if (isSwipeBottom)
            {
                TweenPosition.Begin(gameObject, 0.1f, new Vector3(gameObject.transform.localPosition.x,
                                                                  col.gameObject.transform.localPosition.y + 0.4f,
                                                                  col.gameObject.transform.localPosition.z));
            }
            if (isSwipeTop)
            {
                TweenPosition.Begin(gameObject, 0.1f, new Vector3(gameObject.transform.localPosition.x,
                                                                  col.gameObject.transform.localPosition.y - 0.4f,
                                                                  col.gameObject.transform.localPosition.z));
            }


            // Clearing the flags halts Update's movement, and clearing isRunning lets Level015Desk
            // record drags again.
            deskController.isRunning = false;
            colisSource.Play();
            isSwipeRight = false;
            isSwipeLeft = false;
            isSwipeTop = false;
            isSwipeBottom = false;
        }
        if (col.gameObject.name == "exit")
        {
            deskController.gameObject.SetActive(false);

            col.gameObject.GetComponent<AudioSource>().Play();

            Invoke("hideDesk", 1);
        }
    }

    void hideDesk()
    {
        // The desk shrinks to zero while turning 120 degrees over 1 s, and the ball's collider
        // goes off so no further triggers fire; the door opens 1.5 s later.
        TweenScale.Begin(desk, 1, Vector3.zero);

        TweenRotation.Begin(desk, 1, Quaternion.Euler(new Vector3(0, 0, 120)));

        gameObject.GetComponent<CircleCollider2D>().enabled = false;

        Invoke("openDoor", 1.5f);
    }

    public void openDoor()
    {
        toolboxAudio.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {
        // Horizontal and vertical flags are checked separately, but Level015Desk sets only one
        // flag per swipe; at 60 fps the ball covers 3 units a second.
        if (isSwipeRight)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 0.05f,
                                                              gameObject.transform.localPosition.y,
                                                               gameObject.transform.localPosition.z);

        }
        else
        {
            if (isSwipeLeft)
            {
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x - 0.05f,
                                                                 gameObject.transform.localPosition.y,
                                                                  gameObject.transform.localPosition.z);
            }
        }

        if (isSwipeTop)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,
                                                              gameObject.transform.localPosition.y + 0.05f,
                                                               gameObject.transform.localPosition.z);

        }
        else
        {
            if (isSwipeBottom)
            {
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,
                                                                 gameObject.transform.localPosition.y - 0.05f,
                                                                  gameObject.transform.localPosition.z);
            }
        }
    }
}
