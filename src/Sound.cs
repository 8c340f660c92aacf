/*
 * Mute toggle: Start shows the muted icon when audio is already paused, and each press flips
 * AudioListener.pause by the current texture's name, SPEAKER or MUTE; other names do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
	public GUITexture sound;
	public Texture2D[] sound_tex;
	// Use this for initialization
	public virtual void Start ()
	{
		if (AudioListener.pause) {
			sound.texture = sound_tex [1];
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		if (sound.texture.name == "SPEAKER") {
			AudioListener.pause = true;
			sound.texture = sound_tex [1];
		}
		else if (sound.texture.name == "MUTE") {
			AudioListener.pause = false;
			sound.texture = sound_tex [0];
		}
	}
}
