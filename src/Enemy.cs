using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Enemy : MonoBehaviour
{	
	public AudioClip fire;
	public AudioClip death;
	public static int health = 100;
	public static bool die;
	public GUITexture gameOver;
	public GameObject gun;
	public GUIText healthText;
	public GameObject cursor;
	public AudioClip gameOverSound;
	public Texture gameClear;

	/// <summary>
	/// Each call costs the player 5 health, so with health at 100 the game ends on the 20th call.
	/// </summary>
	public virtual void ShootSound ()
	{
		audio.PlayOneShot(fire);
		Enemy.health -= 5;
		if (Enemy.health <= 0) {
			audio.PlayOneShot(gameOverSound);
			if (Move1.score > 2000) {
				gameOver.guiTexture.texture = gameClear;
			}
			gameOver.active = true;
			gun.active = false;
			cursor.active = false;
			Time.timeScale = 0;
			print("gameOver");
			AppLovin.ShowInterstitial();
		}			
		healthText.text = Enemy.health.ToString("f0");
		print(RuntimeServices.op_Addition("health", Enemy.health));
	}
	
	public virtual void DeathSound ()
	{
		audio.PlayOneShot(death);
	}
	
	/// <summary>
	/// The one enemy is hidden and die is raised, which tells EnemyController5 to show the next one.
	/// </summary>
	public virtual void DestroyObject ()
	{
		gameObject.SetActive(false);
		Enemy.die = true;
	}
}
