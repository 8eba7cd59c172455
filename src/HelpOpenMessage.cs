/*
 * Fades a help message out when a "TextLocked" event arrives and back in showDelay seconds after a
 * later "TextUnlocked" event; isShow starts true, so nothing appears until a lock has happened
 * first.
 */
using UnityEngine;
using DG.Tweening;

public class HelpOpenMessage : MonoBehaviour {
    bool isLocked = true;
    bool isShow = true;
    float timeOpen;
    public float showDelay = 2;
    public SpriteRenderer sr1, sr2;
    public TextMesh tm;

    void OnButtonClick(object arg) {
        if ((ButtonTypes) arg == ButtonTypes.help) {
        }
    }

    void HideMsg()
    {
        sr1.DOFade(0, 0.1f);
        sr2.DOFade(0, 0.1f);
        tm.color = new Color(0f,0f,0f,0f);
        Debug.Log("HideMsg");
    }

    void ShowMsg()
    {
        sr1.DOFade(1, 0.5f);
        sr2.DOFade(1, 0.5f);
        tm.color = new Color(1f, 1f, 1f, 1f);
        Debug.Log("ShowMsg");
    }

    void OnLocked(object arg) {
        isLocked = true;
        isShow = false;
        HideMsg ();
    }

    void OnUnlocked(object arg) {
        isLocked = false;
        // Update checks this deadline each frame; for example, an unlock at time 10 with showDelay
        // 2 shows the message once Time.time passes 12.
        timeOpen = Time.time + showDelay;
    }

	void Start () {
        EventManager.Subscribe("OnButtonClick", OnButtonClick);
        EventManager.Subscribe("TextUnlocked", OnUnlocked);
        EventManager.Subscribe("TextLocked", OnLocked);
    }
	
	void Update () {
        if (!isLocked && !isShow && timeOpen < Time.time) {
            isShow = true;
            ShowMsg();
        }
    }
}
