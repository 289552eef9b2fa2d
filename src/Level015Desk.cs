/*
 * Turns a drag on the desk into a swipe for Level015Ball. It records the touch-down point and the
 * latest drag point, and on release sets one of the ball's four direction flags plus isRunning,
 * which the ball clears when it stops.
 */
using UnityEngine;

public class Level015Desk : MonoBehaviour
{
    public GameObject ball;
    float touchDownPosX;
    float touchDownUpX;

    float touchDownPosY;
    float touchDownUpY;

    public bool isDragged;
    public bool isRunning;

    Level015Ball ballController;
    AudioSource descAudio;

    void Start()
    {
        ballController = FindObjectOfType<Level015Ball>().GetComponent<Level015Ball>();
        descAudio = gameObject.GetComponent<AudioSource>();
    }    

    void OnTouchDown(Vector2 pos)
    {
        isDragged = false;
        touchDownPosX = pos.x;
        touchDownPosY = pos.y;
    }

    void OnTouchDrag(Vector2 pos)
    {
        // While the ball rolls, drags are not recorded, so the stored end point keeps its old
        // value.
        if (isRunning)
            return;
            
        isDragged = true;
        touchDownUpX = pos.x;
        touchDownUpY = pos.y;
    }

    void OnTouchUp()
    {
        // A release while any ball flag is set is ignored.
        if (ballController.isSwipeRight || ballController.isSwipeLeft || ballController.isSwipeTop || ballController.isSwipeBottom)
            return;

        if (isDragged)
        {
            // Horizontal is checked first: down at (100, 100) and last drag at (150, 170) gives an
            // x difference of -50, a right swipe, even though y moved further.
            if (touchDownPosX - touchDownUpX < -40)
            {
                ballController.isSwipeRight = true;
                descAudio.Play();
                isRunning = true;
                return;
            }
            else
            {
                if (touchDownPosX - touchDownUpX > 40)
                {
                    ballController.isSwipeLeft = true;
                    descAudio.Play();
                    isRunning = true;
                    return;
                }
            }

            if (touchDownPosY - touchDownUpY < -40)
            {
                ballController.isSwipeTop = true;
                descAudio.Play();
                isRunning = true;
                return;
            }
            else
            {
                if (touchDownPosY - touchDownUpY > 40)
                {
                    ballController.isSwipeBottom = true;
                    descAudio.Play();
                    isRunning = true;
                    return;
                }
            }
        }

        isDragged = false;
    }

    void Update()
    {

    }
}
