/*
 * Singleton controller that creates the coin animation view on Open and passes each spend request
 * to it.
 */
using UnityEngine;
using DG.Tweening;

public class cCashAnimation : Singleton<cCashAnimation> {

    private vCashAnimation _view;

    public cCashAnimation() {

    }

    public void Open() {
        _view = new vCashAnimation();
        _view.Open();
    }

    public void Close() {
    }

    /// <summary>
    /// Open must run first, since _view is only set there.
    /// </summary>
    public void PlayCoinsSpendingAnimation(Vector3 center) {
        _view.PlayCoinsSpendingAnimation(center);
    }
}
