/*
 * Ad button: a press plays the click sound, and the release opens an external store page, hides
 * this ad's texture and activates the admob object instead.
 */
using UnityEngine;

[System.Serializable]
public class OurAd : MonoBehaviour
{
	public GUITexture ad;
	public Texture2D[] ad_tex;
	public AudioClip click;
	public GameObject admob;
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
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.football&hl=en");
		ad.active = false;
		admob.active = true;
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
	}
}
