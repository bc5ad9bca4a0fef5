/*
 * Opens and closes a manager view of a chosen type and reports each open and close as an analytics
 * event through PMSServerController. Open builds a new vFarmManagers, stores the type and farm
 * patch, then sends an event for that type. Close uses the stored values to send the matching
 * closed event, then closes and drops the view. Each event string holds the region ID, " - Lvl ",
 * the level, then the manager's rank and boost type, or "unassigned" when there is no manager.
 * Close does nothing unless Open has run since the last Close.
 */
using ProductManagementSDK;
using UnityEngine;

public class cFarmManagers : Singleton<cFarmManagers>
{
    /// <summary>
    /// Non-null from Open until Close, and Close uses it as its "is open" flag.
    /// </summary>
    private vFarmManagers farmManagers;

    /// <summary>
    /// Set only by Open, and read again by Close for the Farm type.
    /// </summary>
    private vFarmPatch _playerFarmModel;

    /// <summary>
    /// Chooses which closed event Close sends.
    /// </summary>
    private ManagerType _type;
    /// <summary>
    /// When type is Farm, playerFarmModel must be non-null because its members are read. Tractor
    /// and MiniVan use cGameplay's tractor and mini-van data instead.
    /// </summary>
    public void Open(ManagerType type, vFarmPatch playerFarmModel = null)
    {
        // Set before any event is sent, so a later Close finds the view.
        farmManagers = new vFarmManagers();
        farmManagers.Open(type, playerFarmModel);
        _type = type;
        _playerFarmModel = playerFarmModel;

        if (type == ManagerType.Farm)
        {
            string managerDetails = "unassigned";
            if (playerFarmModel.playerManager != null)
            {
                // Rank and boost type are joined by one space, for example "Rank BoostType".
                managerDetails = playerFarmModel.playerManager.Rank.ToString() + " " + playerFarmModel.playerManager.BoostType.ToString();
            }
            // There is no space before the farm number. Region 3, level 5, farm 2 and no manager
            // give "3 - Lvl 5 - Farm2 unassigned".
            string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + playerFarmModel.playerFarmModel.Level + " - Farm" + playerFarmModel.playerFarmModel.FarmNumber + " " + managerDetails;
            PMSServerController.SharedInstance().SendEvent(PMSEventName.UIOpenFarmManager, param);
        }
        else if (type == ManagerType.Tractor)
        {
            string managerDetails = "unassigned";

            if (Singleton<cGameplay>.Instance.PlayerTractorManager != null)
            {
                managerDetails = Singleton<cGameplay>.Instance.PlayerTractorManager.Rank.ToString() + " " + Singleton<cGameplay>.Instance.PlayerTractorManager.BoostType.ToString();
            }

            // Tractor and mini-van strings have no farm segment. Region 3, level 4 and no manager
            // give "3 - Lvl 4 unassigned".
            string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + Singleton<cGameplay>.Instance.PlayerTractor.Level + " " + managerDetails;
            PMSServerController.SharedInstance().SendEvent(PMSEventName.UIOpenCollectionManager, param);
        }
        else if (type == ManagerType.MiniVan)
        {
            string managerDetails = "unassigned";

            if (Singleton<cGameplay>.Instance.PlayerMiniVanManager != null)
            {
                 managerDetails = Singleton<cGameplay>.Instance.PlayerMiniVanManager.Rank.ToString() + " " + Singleton<cGameplay>.Instance.PlayerMiniVanManager.BoostType.ToString();
            }

            string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + Singleton<cGameplay>.Instance.PlayerMiniVan.Level + " " + managerDetails;
            PMSServerController.SharedInstance().SendEvent(PMSEventName.UIOpenShippingManager, param);
        }
    }

    public void Close()
    {


        if (farmManagers != null)
        {
            if (_type == ManagerType.Farm)
            {
                string managerDetails = "unassigned";
                // Read at close time through the stored reference, so a manager assigned while the
                // view was open appears in the closed event.
                if (_playerFarmModel.playerManager != null)
                {
                    managerDetails = _playerFarmModel.playerManager.Rank.ToString() + " " + _playerFarmModel.playerManager.BoostType.ToString();
                }
                string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + _playerFarmModel.playerFarmModel.Level + " - Farm" + _playerFarmModel.playerFarmModel.FarmNumber + " " + managerDetails;
                PMSServerController.SharedInstance().SendEvent(PMSEventName.UIClosedFarmManager, param);
            }
            else if (_type == ManagerType.Tractor)
            {
                string managerDetails = "unassigned";

                if (Singleton<cGameplay>.Instance.PlayerTractorManager != null)
                {
                    managerDetails = Singleton<cGameplay>.Instance.PlayerTractorManager.Rank.ToString() + " " + Singleton<cGameplay>.Instance.PlayerTractorManager.BoostType.ToString();
                }

                string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + Singleton<cGameplay>.Instance.PlayerTractor.Level + " " + managerDetails;
                PMSServerController.SharedInstance().SendEvent(PMSEventName.UIClosedCollectionManager, param);

            }
            else if (_type == ManagerType.MiniVan)
            {
                string managerDetails = "unassigned";

                if (Singleton<cGameplay>.Instance.PlayerMiniVanManager != null)
                {
                    managerDetails = Singleton<cGameplay>.Instance.PlayerMiniVanManager.Rank.ToString() + " " + Singleton<cGameplay>.Instance.PlayerMiniVanManager.BoostType.ToString();
                }

                string param = Singleton<cGameplay>.Instance.CurrentRegionID.ToString() + " - Lvl " + Singleton<cGameplay>.Instance.PlayerMiniVan.Level + " " + managerDetails;
                PMSServerController.SharedInstance().SendEvent(PMSEventName.UIClosedShippingManager, param);
            }




            // Runs after the event is sent. Setting the field to null makes a repeated Close a
            // no-op.
            farmManagers.Close();
            farmManagers = null;
        }
    }
}
