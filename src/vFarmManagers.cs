/*
 * Opens and closes the farm managers dialog. Open plays the open sound and copies the FarmManagers
 * prefab through cViewStack, and Close plays the close sound and destroys that copy.
 */
using UnityEngine;

public class vFarmManagers {

    private GameObject _managersObject;

    public void Open(ManagerType type, vFarmPatch playerFarmModel) {
        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.MenuOpen);
        _managersObject = Singleton<cViewStack>.Instance.CreateView("FarmManagers", GameState.GamePlay, null, ViewScreenType.Dialog, Layer.Medium, true);
    }

    public void Close() {
        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.MenuClose);
        GameObject.Destroy(_managersObject);
    }
}
