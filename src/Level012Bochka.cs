using UnityEngine;

/// <summary>
/// The barrel. It knows when it is over the hold ("trum"), and drops in when it gets there while the
/// hatch is open.
/// </summary>
public class Level012Bochka : MonoBehaviour
{
    public bool isCollisedWithTrum;
    Level012Controller controller;

    void Start()
    {
        controller = FindObjectOfType<Level012Controller>().GetComponent<Level012Controller>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "trum")
        {
            isCollisedWithTrum = true;
            if (controller.isLukOpen && !controller.isBochkaToLuk)
            {
                controller.bochkaToTrum();
            }
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name == "trum")
        {
            isCollisedWithTrum = false;
        }
    }
}
