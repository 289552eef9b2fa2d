/*
 * Rocks the ship container between about 5 and -5 degrees, and at each turn slides the barrel and
 * lifebuoy across the deck unless the barrel is in the hatch or the lifebuoy is held. Level012Core
 * and Level012Lifebuoy call isObjectsToPos after each placement, and once everything is in, the
 * hold, hatch and barrel colliders are enabled. Closing the hatch after bochkaToTrum has sent the
 * barrel in opens the exit.
 */
using UnityEngine;

public class Level012Controller : MonoBehaviour
{
    public GameObject pirateContainer;
    public GameObject bochka;
    public GameObject lifebuyo;
    public GameObject trum;
    public GameObject luk;
    public GameObject trum_part;

    private bool isMoveRight;
    private bool isMoveLeft;

    public bool isLukOpen;
    public bool isBochkaToLuk;

    public GameObject[] arrCoreColliders;

    /// <summary>
    /// Degrees per second, so one swing of about 10 degrees takes roughly 3.3 s.
    /// </summary>
    private float rorateSpeed = 3.0f;
    void Start()
    {
        Invoke("moveShipLeft", 1.3f);
    }

    void moveShipLeft()
    {
        isMoveLeft = true;

        if (!isBochkaToLuk)
        {
            TweenPosition.Begin(bochka, 4, new Vector3(-2.3f, bochka.transform.localPosition.y + 0.2f, bochka.transform.localPosition.z));
        }

        if (!lifebuyo.GetComponent<Level012Lifebuoy>().isDragged)
        {
            TweenPosition.Begin(lifebuyo, 4, new Vector3(-1.3f, lifebuyo.transform.localPosition.y, lifebuyo.transform.localPosition.z));
        }
    }

    void moveShipRight()
    {
        isMoveRight = true;

        if (!isBochkaToLuk)
        {

            TweenPosition.Begin(bochka, 4, new Vector3(2.5f, bochka.transform.localPosition.y - 0.2f, bochka.transform.localPosition.z));
        }

        if (!lifebuyo.GetComponent<Level012Lifebuoy>().isDragged)
        {
            TweenPosition.Begin(lifebuyo, 4, new Vector3(1.3f, lifebuyo.transform.localPosition.y, lifebuyo.transform.localPosition.z));
        }
    }

    public void openTrum()
    {
        // The hatch stays locked while the barrel component reports a collision with the hold.
        if (bochka.GetComponent<Level012Bochka>().isCollisedWithTrum)
            return;

        if (!isLukOpen)
        {
            luk.GetComponent<Animator>().SetTrigger("openLuk");

        }
        else
        {                       
            luk.GetComponent<Animator>().SetTrigger("closeLuk");
            // Closing over the barrel ends the puzzle: the exit opens 1 s later, and both
            // colliders go off so the hatch cannot toggle again.
            if (isBochkaToLuk)
            {
                Invoke("openDoor", 1);
                trum.GetComponent<BoxCollider2D>().enabled = false;
                luk.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        isLukOpen = !isLukOpen;
    }

    public void isObjectsToPos()
    {        
        // Each placed core deactivates its slot before calling here, so a count of zero means
        // every slot is filled.
        int i = 0;
        for (int j = 0; j < arrCoreColliders.Length; j++)
        {
            if (arrCoreColliders[j].activeSelf)
                i++;
        }

        if (i == 0)
        {
            
            // The lifebuoy hides itself before calling here, so being inactive means it has been
            // placed.
            if (!lifebuyo.activeSelf)
            {
                trum.GetComponent<BoxCollider2D>().enabled = true;
                luk.GetComponent<BoxCollider2D>().enabled = true;
                bochka.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    public void bochkaToTrum()
    {
        isBochkaToLuk = true;
        trum_part.SetActive(true);
        // Centres the barrel over 1 s; 0.5 s later, bochkaToTrum2 starts the drop to (0, -2.5, 0).
        TweenPosition.Begin(bochka, 1, new Vector3(0, bochka.transform.localPosition.y, bochka.transform.localPosition.z));
        Invoke("bochkaToTrum2", 0.5f);
    }

    public void bochkaToTrum2()
    {
        TweenPosition.Begin(bochka, 1, new Vector3(0, -2.5f, 0));
    }

    public void openDoor()
    {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {
        if (isMoveRight)
        {
            // eulerAngles.z lies in 0..360, so the right swing counts down from 5 through 0, wraps
            // to 359 and stops when its integer part reaches 355; the left swing starts 0.4 s
            // later.
            if ((int)pirateContainer.transform.rotation.eulerAngles.z != 355)
            {
                pirateContainer.transform.rotation = Quaternion.Euler(new Vector3(0, 0, pirateContainer.transform.localEulerAngles.z - rorateSpeed * Time.deltaTime));
            }
            else
            {
                isMoveRight = false;
                Invoke("moveShipLeft", 0.4f);
            }
        }

        if (isMoveLeft)
        {
            if ((int)pirateContainer.transform.rotation.eulerAngles.z != 5)
            {
                pirateContainer.transform.rotation = Quaternion.Euler(new Vector3(0, 0, pirateContainer.transform.localEulerAngles.z + rorateSpeed * Time.deltaTime));
            }
            else
            {
                isMoveLeft = false;
                Invoke("moveShipRight", 0.4f);
            }
        }
    }
}
