using System;
using UnityEngine;

public class cViewStack : Singleton<cViewStack> {

    /// <summary>
    /// Returns a new instance of the scene's prefab named viewName; the other arguments are kept for
    /// the game's navigation, which this project doesn't hold.
    /// </summary>
    public GameObject CreateView(string viewName, GameState gameState, Action onClose, ViewScreenType screenType, Layer layer, bool pushToStack) {
        rViewStack viewStack = GameObject.FindObjectOfType<rViewStack>();
        GameObject prefab = Array.Find(viewStack.viewRefs, view => view.name == viewName);
        return GameObject.Instantiate(prefab);
    }
}
