/*
 * Menu button that shows the pressed texture while held and, on release, restores the normal one
 * and opens the Chartboost more-apps screen; more_tex needs two textures.
 */
using UnityEngine;


[System.Serializable]
public class More : MonoBehaviour
{
	public GUITexture more;
	public Texture2D[] more_tex;
	public AudioClip click;
	public GameObject revLink;
	private ChartboostSDK.Chartboost csScript;
	private ChartboostSDK.CBLocation lScript;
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
		more.texture = more_tex [0];
		ChartboostSDK.Chartboost.showMoreApps (ChartboostSDK.CBLocation.Default);
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
		more.texture = more_tex [1];
	}
}
