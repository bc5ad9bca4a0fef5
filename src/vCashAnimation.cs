/*
 * Creates the full-screen coin animation prefab on the top layer. It then plays a particle burst
 * at whatever world position each spend call gives.
 */
using UnityEngine;
using DG.Tweening;

public class vCashAnimation {

    private rCashAnimation cashViewRefs;

    private Vector3 gravity = new Vector3(0, -60f, 0);

    public vCashAnimation() {
    }

    public void Open() {

        // Close is handed to the view stack as this view's callback.
        var view = Singleton<cViewStack>.Instance.CreateView("CashAnimation", GameState.GamePlay, Close, ViewScreenType.FullScreenMenu, Layer.Top, true);
        cashViewRefs = view.GetComponent<rCashAnimation>();                
    }

    public void Close() {
    }

    /// <summary>
    /// Needs Open to have run first, because cashViewRefs is only set there.
    /// </summary>
    public void PlayCoinsSpendingAnimation(Vector3 position) {        
        cashViewRefs.imagesContainer.position = position;
        cashViewRefs.coinParticle.Play();
    }
}
