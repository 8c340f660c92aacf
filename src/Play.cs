/*
 * Main-menu play button that starts the ad SDKs when its scene opens, quits the application on
 * Escape, and on release loads SceneSelection after restoring the normal texture.
 */
using UnityEngine;

[System.Serializable]
public class Play : MonoBehaviour
{
	public GUITexture play;
	public Texture2D[] play_tex;
	public AudioClip click;
	ChartboostSDK.Chartboost csScript;
	ChartboostSDK.CBLocation lScript;
	// Use this for initialization
	public virtual void Start ()
	{
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		// Requests a rewarded interstitial, which ScenePlay.OnYes later shows.
		AppLovin.LoadRewardedInterstitial();
		Debug.Log("Calling CB");
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) 
			Application.Quit();
	}
	
	public virtual void OnMouseUp ()
	{
		play.texture = play_tex [0];
		Application.LoadLevel("SceneSelection");
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
		play.texture = play_tex [1];
	}
}
