/*
 * Punches a transform's scale through DOTween and runs the optional callback when it completes.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class cAnimation : Singleton<cAnimation> {

    public void PlayPunchAnimation(Transform target, float duration, Action onComplete = null) {
        target.DOPunchScale(new Vector3(0.1f, 0.1f, 0.1f), duration).OnComplete(() => onComplete?.Invoke());
    }
}
