/*
 * Rate button that shows the pressed texture and click sound on press, then restores the normal
 * texture and opens the game's store page on release.
 */
using UnityEngine;

[System.Serializable]
public class Rate : MonoBehaviour
{
	public GUITexture rate;
	public Texture2D[] rate_tex;
	public AudioClip click;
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
		rate.texture = rate_tex [0];
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootoutcommando");
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
		rate.texture = rate_tex [1];
	}
}
