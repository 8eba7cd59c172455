/*
 * Raises OnButtonClick with this button's type as argument when clicked.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour
{
    public ButtonTypes type;

    void OnMouseUpAsButton()
    {
        EventManager.SetEvent("OnButtonClick", type);
    }
}
