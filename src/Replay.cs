/*
 * Replay button that reloads the current scene; Start resets the static health and score fields,
 * which otherwise keep their values across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class Replay : MonoBehaviour
{
	public GUITexture replay;
	public Texture2D[] replay_tex;
	public AudioClip click;
	// Use this for initialization
	public virtual void Start ()
	{
		Enemy.health = 100;
		EnemyDual.health = 100;
		Move1.score = 0;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseUp ()
	{
		replay.texture = replay_tex [0];
		// Game over left timeScale at 0.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(click);
		replay.texture = replay_tex [1];
	}
}
