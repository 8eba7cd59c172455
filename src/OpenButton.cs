/*
 * Handles the open button, which starts locked and follows the TextLocked and TextUnlocked events.
 * A click while locked logs an error event and plays the error effect. A click while unlocked logs
 * success, marks the text open and starts a white-fade sequence. That sequence may show an ad and
 * shifts the camera right.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;

public class OpenButton : MonoBehaviour
{

    public ParticleSystem effectError;
    public ParticleSystem effectOk;

    public SpriteRenderer whiteCurtaine;

    private bool isLocked = true;

    private IEnumerator soShowText()
    {
        whiteCurtaine.DOFade(1f, 2f);
        // Matches the 2-second fade, so the camera moves only once the curtain is opaque.
        yield return new WaitForSeconds(2f);
        if (Advertisement.IsReady()) Advertisement.Show();
        // The shift is relative, so each success moves the camera another 15 units along x.
        Camera.main.transform.position += new Vector3(15,0,0);
        whiteCurtaine.DOFade(0f, 2f);
        effectOk.Stop();
    }

    void OnButtonClick(object arg)
    {
        if ((int) arg == (int) ButtonTypes.open)
        {
            if (isLocked)
            {
                MainManager.AnaliticEvent("ClickOpen", "Error");
                EventManager.SetEvent("OnOpenError");
                effectError.Play();
            }
            else
            {
                MainManager.AnaliticEvent("ClickOpen", "Success");
                EventManager.SetEvent("OnOpenOk");
                PlayerData.TextIsOpen();
                effectOk.Play();
                StartCoroutine(soShowText());
            }
        }
    }

    void OnLocked(object arg)
    {
        isLocked = true;
    }

    void OnUnlocked(object arg)
    {
        isLocked = false;
    }

    // Use this for initialization
    void Start () {
	    EventManager.Subscribe("OnButtonClick", OnButtonClick);
        EventManager.Subscribe("TextUnlocked", OnUnlocked);
        EventManager.Subscribe("TextLocked", OnLocked);
    }	
}
