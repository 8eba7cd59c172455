// Stand-in for DOTween: DOFade moves a sprite's alpha linearly to endValue over duration, frame by frame.
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOFade(this SpriteRenderer target, float endValue, float duration) =>
            PlayerLoop.Run(Fade(target, target.color.a, endValue, Time.time, duration));

        static IEnumerator Fade(SpriteRenderer target, float from, float to, float start, float duration)
        {
            for (float t = 0; t < 1; t = (Time.time - start) / duration)
            {
                target.color.a = from + (to - from) * t;
                yield return null;
            }
            target.color.a = to;
        }
    }
}
