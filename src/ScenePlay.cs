/*
 * Level select play button: on release it loads the level matching the swipe control's current
 * page, pages 0 to 3 always, pages 4 to 14 only once their lockCnt PlayerPrefs flag is 1. A locked
 * page disables swiping and shows a popup whose OnYes stores the unlock and plays a rewarded
 * video, while OnNo just closes it.
 */
using UnityEngine;

[System.Serializable]
public class ScenePlay : MonoBehaviour
{
	public SwipeControl swipeCtrl;
	public GUITexture play;
	public Texture2D[] play_tex;
	public AudioClip click;
	public GameObject popupPanel;
	
	public virtual void Awake ()
	{
		// Falls back to a SwipeControl on the same object when none is assigned in the Inspector.
		if (swipeCtrl == null)
			swipeCtrl = (SwipeControl) GetComponent("SwipeControl");
	}
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseUp ()
	{
		play.texture = play_tex [0];
		// Page n loads level n+1, e.g. page 6 loads level7 if lockCnt6 is 1; values outside 0 to
		// 14 load nothing.
		if (swipeCtrl.currentValue==0){
			Application.LoadLevel("level1");
			print("level1");
		}
		else if (swipeCtrl.currentValue == 1) {
			Application.LoadLevel("level2");
		}
		else if (swipeCtrl.currentValue == 2) {
			Application.LoadLevel("level3");
		}
		else if (swipeCtrl.currentValue == 3) {
			Application.LoadLevel("level4");
		}	
		else if (swipeCtrl.currentValue == 4)
		{
			// Any stored value but 1, including the default 0 for a missing key, counts as locked.
			if(PlayerPrefs.GetInt("lockCnt4")!=1){
				// Swiping stays off while the popup is up, so the page OnYes reads cannot change
				// under it.
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level5");
		}
		else if (swipeCtrl.currentValue == 5)
		{
			if(PlayerPrefs.GetInt("lockCnt5")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level6");
		}
		else if (swipeCtrl.currentValue == 6)
		{
			if(PlayerPrefs.GetInt("lockCnt6")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level7");
		}
		else if (swipeCtrl.currentValue == 7)
		{
			if(PlayerPrefs.GetInt("lockCnt7")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level8");
		}
		else if (swipeCtrl.currentValue == 8)
		{
			if(PlayerPrefs.GetInt("lockCnt8")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level9");
		}
		else if (swipeCtrl.currentValue == 9)
		{
			if(PlayerPrefs.GetInt("lockCnt9")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level10");
		}
		else if (swipeCtrl.currentValue == 10)
		{
			if(PlayerPrefs.GetInt("lockCnt10")!=1){
				swipeCtrl.controlEnabled =false;
			popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level11");
		}
		else if (swipeCtrl.currentValue == 11)
		{
			if(PlayerPrefs.GetInt("lockCnt11")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level12");
		}
		else if (swipeCtrl.currentValue == 12)
		{
			if(PlayerPrefs.GetInt("lockCnt12")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level13");
		}
		else if (swipeCtrl.currentValue == 13)
		{
			if(PlayerPrefs.GetInt("lockCnt13")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level14");
		}
		else if (swipeCtrl.currentValue == 14)
		{
			if(PlayerPrefs.GetInt("lockCnt14")!=1){
				swipeCtrl.controlEnabled =false;
				popupPanel.SetActive(true);
			}
			else
			Application.LoadLevel("level15");
		}
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
		play.texture = play_tex [1];
	}
	
	public virtual void OnYes ()
	{
		Debug.Log("On Yes");
		// Builds the key from the current page, e.g. page 9 stores lockCnt9, matching what
		// OnMouseUp checks.
		PlayerPrefs.SetInt("lockCnt" + swipeCtrl.currentValue, 1);
		swipeCtrl.controlEnabled =true;
		popupPanel.SetActive(false);	
		// AppLovin video
		AppLovin.SetUnityAdListener("ALListener");
		// Shows the rewarded interstitial requested in Play.Start, after the listener is set.
		AppLovin.ShowRewardedInterstitial();  
	}
	
	public virtual void OnNo ()
	{
		// Declining leaves the flag unset, so the next release on this page shows the popup again.
		swipeCtrl.controlEnabled =true;
		popupPanel.SetActive(false);
	}
}
