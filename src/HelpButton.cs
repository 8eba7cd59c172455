using UnityEngine;

public class HelpButton : MonoBehaviour
{
    void OnButtonClick(object arg) {
        // Only the Help button raises HelpLevel. The payload must be a boxed ButtonTypes or the
        // cast throws.
        if ((ButtonTypes)arg == ButtonTypes.help) {
            EventManager.SetEvent("HelpLevel", null);
        }
    }

	void Start () {
        EventManager.Subscribe("OnButtonClick", OnButtonClick);
    }
}
