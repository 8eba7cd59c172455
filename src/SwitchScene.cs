/*
 * Moves the camera between the menu at x 0 and the play area at x 15. Each jump is hidden behind a
 * 0.2-second black fade. Play and next raise NewLevel, which LevelBuilder uses to reload the
 * level, while help moves without it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class SwitchScene : MonoBehaviour
{
    public SpriteRenderer blackCurtain;

    private float playPos = 15;

    private IEnumerator soMove(float pos,bool sendMessage=true)
    {
        blackCurtain.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.2f);
        // Fires while the screen is black, so the reloaded text is ready before the fade-in.
        if (pos == playPos && sendMessage) EventManager.SetEvent("NewLevel");
        Camera.main.transform.position = new Vector3(pos, Camera.main.transform.position.y, Camera.main.transform.position.z);
        blackCurtain.DOFade(0, 0.2f);
    }

    private void OnButtonClick(object arg)
    {
       if ((int)arg == (int)ButtonTypes.play)
        {
            StartCoroutine(soMove(playPos));
        } else if ((int)arg == (int)ButtonTypes.back)
        {
            StartCoroutine(soMove(0));
        } else if ((int) arg == (int) ButtonTypes.next)
        {
            StartCoroutine(soMove(playPos));
        } else if ((int) arg == (int) ButtonTypes.help)
        {
            StartCoroutine(soMove(playPos, false));
        }
    }

    // Use this for initialization
    void Start () {
        EventManager.Subscribe("OnButtonClick", OnButtonClick);
    }
	
 
}
