/*
 * Holds the isHoseToPump flag that Level014PumpHand reads, and opens the exit with a sound.
 */
using UnityEngine;

public class Level014Controller : MonoBehaviour
{

    public GameObject hose_part;
    public bool isHoseToPump;

    void Start()
    {

    }

    public void showHose()
    {
        hose_part.SetActive(true);
        isHoseToPump = true;
    }

    public void openDoor()
    {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {

    }
}
