/*
 * Fades one sprite in over 0.3 seconds or out over 0.1 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class HelpPoint : MonoBehaviour {
    public SpriteRenderer sr;

    public void Show(bool show) {
        if (show) {
            sr.DOFade(1, 0.3f);
        }
        else {
            sr.DOFade(0, 0.1f);
        }
    }
}
