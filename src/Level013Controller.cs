/*
 * Rocks the ship back and forth, decides the win and plays the failure shake. Level013Wheel calls
 * checkFinish with its running count, which schedules openDoor 1.5 s later when the count reaches
 * 7. On a missed pirate it calls vibrateScreen, which shakes five times and then restarts the
 * level.
 */
using UnityEngine;

public class Level013Controller : MonoBehaviour
{
    public GameObject pirateContainer;
    public GameObject led;
    public GameObject lamp;
    public GameObject wheel;
    public GameObject brick;


    bool isMoveRight;
    bool isMoveLeft;

    int countVibrate;
    void Start()
    {
        Invoke("moveShipLeft", 1.3f);
    }

    void moveShipLeft()
    {
        isMoveLeft = true;
    }

    void moveShipRight()
    {
        isMoveRight = true;
    }


    public bool checkFinish(int dragCount)
    {
        if (dragCount == 7)
        {
            Invoke("openDoor", 1.5f);
            return true;
        }
        return false;
    }


    public void vibrateScreen()
    {
        // Each shake snaps the container to zero, tweens it and this object to 4 degrees in 0.05
        // s, and rotateLeft tweens both back.
        pirateContainer.transform.rotation = Quaternion.Euler(Vector3.zero);

        TweenRotation.Begin(pirateContainer, 0.05f, Quaternion.Euler(0, 0, 4));
        TweenRotation.Begin(gameObject, 0.05f, Quaternion.Euler(0, 0, 4));
        Invoke("rotateLeft", 0.05f);
        countVibrate++;
    }

    void rotateLeft()
    {
        TweenRotation.Begin(pirateContainer, 0.05f, Quaternion.Euler(0, 0, 0));
        TweenRotation.Begin(gameObject, 0.05f, Quaternion.Euler(0, 0, 0));

        // countVibrate rises once per shake and is never reset, so vibrate and return alternate
        // until the fifth return. That return cancels every pending Invoke on this component and
        // restarts the level 2 s later.
        if (countVibrate < 5)
        {
            Invoke("vibrateScreen", 0.05f);
        }
        if (countVibrate == 5)
        {
            CancelInvoke();
            wheel.GetComponent<AudioSource>().Play();
            Invoke("restartLevel", 2);
        }
    }

    public void restartLevel()
    {
        FindObjectOfType<RestartLevel>().GetComponent<RestartLevel>().restartLevel();
    }

    public void openDoor()
    {
        wheel.SetActive(false);
        brick.SetActive(false);
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {
        if (isMoveRight)
        {
            // The step is a fixed 0.05 degrees per frame, so the rocking speed follows the frame
            // rate; at 60 fps a 10 degree swing takes about 3.3 s.
            if ((int)pirateContainer.transform.rotation.eulerAngles.z != 355)
            {
                pirateContainer.transform.rotation = Quaternion.Euler(new Vector3(0, 0, pirateContainer.transform.localEulerAngles.z - 0.05f));
            }
            else
            {
                isMoveRight = false;
                Invoke("moveShipLeft", 0.3f);
            }
        }

        if (isMoveLeft)
        {
            if ((int)pirateContainer.transform.rotation.eulerAngles.z != 5)
            {
                pirateContainer.transform.rotation = Quaternion.Euler(new Vector3(0, 0, pirateContainer.transform.localEulerAngles.z + 0.05f));
            }
            else
            {
                isMoveLeft = false;
                Invoke("moveShipRight", 0.3f);
            }
        }
    }
}
