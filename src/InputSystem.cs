/*
 * Shows one controller object and hides the rest; SwitchController(1) leaves only the buttons
 * active.
 */
using UnityEngine;

public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;

    // Tilt, buttons, wheel.
    public GameObject[] controllers;

    void Awake()
    {
        inputSystem = this;
    }

    public void SwitchController(int type)
    {
        // A type outside 0 to 2 hides all three controllers.
        for (int i = 0; i < controllers.Length; i++)
        {
            controllers[i].SetActive(i == type);
        }
    }
}
