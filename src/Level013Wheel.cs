using UnityEngine;

/// <summary>
/// Runs the pirate duel. Each round, a pirate appears on a random side, the LED sounds 3 s later,
/// and the pirate attacks at 5 s unless a swipe has already dealt with it. A counted swipe hides
/// that pirate, moves the LED aside and reports the new dragCount to Level013Controller. Until that
/// reports a finish, the LED comes back and the next round starts. An attack calls vibrateScreen,
/// which restarts the level.
/// </summary>
public class Level013Wheel : MonoBehaviour {

    public GameObject led;
    public GameObject attack;
    public GameObject pirate;
    public GameObject pirate_left;
    public GameObject pirate_right;

    float touchDownPosX;
    float touchDownUpX;

    public bool isDragged;
    public bool isSwipeRight;
    public bool isSwipeLeft;

    Level013Controller controller;

    /// <summary>
    /// Counts correct swipes; the seventh makes checkFinish return true.
    /// </summary>
    public int dragCount;
    /// <summary>
    /// 0 while the left pirate is shown, 1 while the right one is.
    /// </summary>
    public int direction;

	void Start () 
    {
        controller = FindObjectOfType<Level013Controller>().GetComponent<Level013Controller>();
        Invoke("showArrow", 2);
	}

    void OnTouchDown(Vector2 pos)
    {
        touchDownPosX = pos.x;
        stopRotation();
    }

    void OnTouchDrag(Vector2 pos)
    {
        isDragged = true;
        touchDownUpX = pos.x;
    }

    void OnTouchUp()
    {
        if (isDragged)
        {
            // Only a drag of more than 40 units counts: down at x 100 and last drag at 160 gives
            // -60, a right swipe. Any such swipe disables the collider, which only showArrow
            // re-enables, so each round takes one swipe.
            if (touchDownPosX - touchDownUpX < -40)
            {               
                isSwipeRight = true;
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                Invoke("stopRotation", 1.5f);

                isDragged = false;

                // A right swipe at the left pirate scores nothing and leaves the pending boom to
                // fire.
                if (direction == 0)
                    return;


                // If the right pirate is already hidden, the side pirates are cleared and a new
                // round starts in 2 s without scoring.
                if (pirate_right.activeSelf == false)
                {
                    pirate_left.SetActive(false);
                    pirate.SetActive(true);

                    Invoke("showArrow", 2);
                    return;
                }
                else
                {
                    dragCount++;

                    pirate_right.SetActive(false);
                    pirate.SetActive(true);
                    TweenPosition.Begin(led, 1, new Vector3(-3.6f, led.transform.position.y - 0.3f, led.transform.position.z));

                    // On the finish, CancelInvoke drops every pending Invoke on this wheel,
                    // including boom and the next round.
                    if (controller.checkFinish(dragCount))
                    {
                        CancelInvoke();
                        return;
                    }
                }
            }
            else if (touchDownPosX - touchDownUpX > 40)
            {
                isSwipeLeft = true;
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                Invoke("stopRotation", 1.5f);

                isDragged = false;

                if (direction == 1)
                    return;

                if (pirate_left.activeSelf == false)
                {
                    pirate_right.SetActive(false);
                    pirate.SetActive(true);
                    Invoke("showArrow", 2);
                    return;
                }
                else
                {
                    dragCount++;

                    pirate_left.SetActive(false);
                    pirate.SetActive(true);
                    TweenPosition.Begin(led, 1, new Vector3(3.6f, led.transform.position.y - 0.3f, led.transform.position.z));

                    if (controller.checkFinish(dragCount))
                    {
                        CancelInvoke();
                        return;
                    }
                }
            }
            else
            {
                isDragged = false;
                return;
            }

            // After a scoring swipe, the LED comes back 2 to 3 s later (the int overload of
            // Random.Range excludes 4), and the next pirate 4 s after that.
            Invoke("showLed", Random.Range(2, 4));
        }
    }

    void showLed()
    {
        // Snaps the LED to the centre at once, then raises it by 2.5 in y over 5 s; the next
        // pirate appears 4 s in.
        TweenPosition.Begin(led, 0, new Vector3(0, 0, led.transform.position.z));
        TweenPosition.Begin(led, 5, new Vector3(0, led.transform.position.y + 2.5f, led.transform.position.z));

        Invoke("showArrow", 4);
    }
    void showArrow()
    {
        // Random.Range with ints excludes the upper bound, so direction is 0 or 1.
        direction = Random.Range(0, 2);

        gameObject.GetComponent<BoxCollider2D>().enabled = true;

        if (direction == 0)
        {
            pirate_left.SetActive(true);
            pirate_right.SetActive(false);
            pirate.SetActive(false);
        }
        else
        {
            pirate_right.SetActive(true);
            pirate_left.SetActive(false);
            pirate.SetActive(false);
        }

        // Both timers count from here. By 5 s a counted swipe has hidden the side pirate, so boom
        // then finds neither side active and does nothing.
        Invoke("playLedAudio", 3);

        Invoke("boom", 5);
    }

    void playLedAudio()
    {
        if (pirate_left.activeSelf)
        {
            if (!isSwipeLeft)
            {
                led.GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            if (pirate_right.activeSelf)
            {
                if (!isSwipeRight)
                {
                    led.GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    void boom()
    {
        // The left pirate is checked first. An attack also disables the wheel, so no later swipe
        // can score.
        if (pirate_left.activeSelf)
        {
            if (!isSwipeLeft)
            {
                attack.SetActive(true);
                controller.vibrateScreen();
                gameObject.GetComponent<BoxCollider2D>().enabled = false;

            }
        }
        else
        {
            if (pirate_right.activeSelf)
            {
                if (!isSwipeRight)
                {
                    attack.SetActive(true);
                    controller.vibrateScreen();
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }
            }
        }
    }

    void stopRotation()
    {
        isSwipeRight = false;
        isSwipeLeft = false;
    }

    void Update()
    {
        if (isSwipeRight)
        {
            // Spins 7 degrees per frame until stopRotation clears the flags 1.5 s after the swipe.
            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, gameObject.transform.localRotation.eulerAngles.z - 7));

        }
        else
        {
            if (isSwipeLeft)
            {
                gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, gameObject.transform.localRotation.eulerAngles.z + 7));
            }
        }
    }
}
