/*
 * Lets the player drag the pump handle onto the pump, where it locks at a fixed spot, and then
 * pump it. Before showHose has set isHoseToPump, each stroke only spouts a water column for 1 s.
 * Afterwards, each stroke lowers the water until it is low enough, and a final drop opens the exit
 * through Level014Controller.
 */
using UnityEngine;

public class Level014PumpHand : MonoBehaviour
{
    public GameObject water_stolb;
    public GameObject water;

    private Vector3 startScale;
    private Vector3 startPos;

    private float touchDownPosX;
    private float touchDownUpX;

    private bool isCollisionWithPump;
    private bool isNeedPos;

    private Level014Controller controller;

    private bool isDragged;

    void Start()
    {
        startScale = gameObject.transform.lossyScale;
        startPos = gameObject.transform.position;

        controller = FindObjectOfType<Level014Controller>().GetComponent<Level014Controller>();
    }

    void OnTouchDown(Vector2 pos)
    {
        TweenScale.Begin(gameObject, 0.2f, new Vector3(1, 1, 1));
        touchDownPosX = pos.x;
    }


    void OnTouchDrag(Vector2 pos)
    {
        // A stroke is a rightward drag of more than 20 units after locking. isDragged keeps one
        // drag from starting a second stroke, and CancelInvoke drops a pending water column.
        if ((touchDownPosX - pos.x < -20) && isNeedPos && !isDragged)
        {
            TweenRotation.Begin(gameObject, 0.2f, Quaternion.Euler(new Vector3(0, 0, 20)));
            CancelInvoke();
            isDragged = true;
        }
    }

    void showWaterStolb()
    {
        water_stolb.SetActive(true);
        water_stolb.GetComponent<AudioSource>().Play();
        Invoke("hideWaterStolb", 1);
    }

    void hideWaterStolb()
    {
        water_stolb.SetActive(false);
    }

    void OnTouchUp()
    {
        if (isNeedPos && isDragged)
        {
            TweenRotation.Begin(gameObject, 0.2f, Quaternion.Euler(new Vector3(0, 0, 0)));

            if (!controller.isHoseToPump)
            {
                Invoke("showWaterStolb", 0.2f);
            }
            else
            {
                // Worked through: water at y -2.0 drops to -2.3; -2.3 is still above -2.4, so the
                // next stroke drops it to -2.6. The stroke after that makes the final 1.3 drop,
                // disables the handle and opens the door 2 s later.
                if (water.transform.position.y <= -2.4)
                {
                    TweenPosition.Begin(water, 1f, new Vector3(water.transform.position.x, water.transform.position.y - 1.3f, water.transform.position.z));

                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    Invoke("openDoor", 2);
                }
                else
                {
                    TweenPosition.Begin(water, 0.4f, new Vector3(water.transform.position.x, water.transform.position.y - 0.3f, water.transform.position.z));
                }                
                water.GetComponent<AudioSource>().Play();

            }
            isDragged = false;
        }
        else
        {
            isDragged = false;

            // Released over the pump, the handle locks at (1.52, 1.24, 0.1) and its DragListener
            // isTouch is cleared; isNeedPos then enables strokes.
            if (isCollisionWithPump)
            {
                gameObject.GetComponent<DragListener>().isTouch = false;
                TweenPosition.Begin(gameObject, 0.2f, new Vector3(1.52f, 1.24f, 0.1f));
                isNeedPos = true;
            }
            else
            {
                // Released elsewhere, the handle returns to its start scale and position over 0.4
                // s.
                TweenScale.Begin(gameObject, 0.4f, startScale);
                TweenPosition.Begin(gameObject, 0.4f, startPos);
            }
        }
    }

    void openDoor()
    {
        controller.openDoor();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "pump")
        {
            isCollisionWithPump = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "pump")
        {
            isCollisionWithPump = false;
        }
    }

    void Update()
    {

    }
}
