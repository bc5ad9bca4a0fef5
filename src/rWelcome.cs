using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Advertisements;
#if UNITY_PURCHASING
using UnityEngine.Purchasing;
#endif

public class rWelcome : MonoBehaviour {
	#region Public variable
	public Text welcomebackTxt;
	public Text headerTxt;
	public Text timeTxt;
	public Text coinTxt;
	public Button collectBtn;
	public Button collect2xBtn;
	public Image coinImage;
	#endregion

	#region standard methods
	public void Awake(){
		//connecting ui btns function to onclick event
		collectBtn.onClick.AddListener(CollectButtonClicked);
		collect2xBtn.onClick.AddListener(Collect2XButtonClicked);
	}
	#endregion

	#region public methods
	public void CollectButtonClicked(){
		Singleton<cWelcome>.Instance.CollectButtonClicked();
	}
	public void Collect2XButtonClicked(){
		Singleton<cWelcome>.Instance.Collect2xButtonClicked();
	}
	public void Manage2XCollectButtonState(bool isClickable){
		collect2xBtn.interactable = isClickable;
		collect2xBtn.gameObject.SetActive(isClickable);
	}
	public void ManageCollectButtonState(bool isClickable){
		collectBtn.interactable = isClickable;
	}
	#endregion
}
