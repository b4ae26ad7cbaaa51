/*
 * Keeps the last awakened instance in a static field; exit flags the escape prompt on the same
 * object's MainManu.
 */
using UnityEngine;

public class Constant : MonoBehaviour
{
    public static Constant instance;

    void Awake()
    {
        instance = this;
    }

    // Opens the menu's exit confirmation.
    public void exit()
    {
        GetComponent<MainManu>().isEscapeClicked = true;
    }
}
