using UnityEngine;

public class HelpButton : MonoBehaviour
{
    public HelpButton()
    {
    }

    void OnButtonClick(object arg) {
        // Only the Help button raises HelpLevel. The payload must be a boxed ButtonName or the
        // cast throws.
        if ((ButtonName)arg == ButtonName.Help) {
            EventManager.SetEvent("HelpLevel", null);
        }
    }

	void Start () {
        EventManager.Subscribe("OnButtonClick", OnButtonClick);
    }
}
