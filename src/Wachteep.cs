/*
 * Keeps the last awoken instance in ins; SetOff deactivates its object.
 */
using UnityEngine;

public class Wachteep : MonoBehaviour
{
    public static Wachteep ins;

    void Awake()
    {
        ins = this;
    }

    public void SetOff()
    {
        gameObject.SetActive(false);
    }
}
