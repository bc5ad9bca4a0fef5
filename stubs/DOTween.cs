// Stand-in for DOTween (DG.Tweening): nothing is drawn here, so a punch waits its duration on the
// game clock, then calls its completion.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening {
    public class Tweener {
        private Action onComplete;

        public Tweener OnComplete(Action action) {
            onComplete = action;
            return this;
        }

        internal IEnumerator Run(float duration) {
            yield return new WaitForSeconds(duration);
            onComplete?.Invoke();
        }
    }

    public static class ShortcutExtensions {
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration) {
            var tween = new Tweener();
            new Coroutine(tween.Run(duration));
            return tween;
        }
    }
}
