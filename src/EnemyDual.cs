/*
 * Handles an enemy in a two-enemy wave, using static state shared by all instances: ShootSound
 * lowers the shared health and ends the game at zero, while DestroyObject hides the enemy and,
 * once both of the wave are gone, resets the count and raises die for EnemyController5Dual.
 */
using UnityEngine;

[System.Serializable]
public class EnemyDual : MonoBehaviour
{	
	public AudioClip fire;
	public AudioClip death;
	public static int health = 100;
	public static int number = 2;
	public static bool die;
	public GUITexture gameOver;
	public GameObject gun;
	public GUIText healthText;
	public GameObject cursor;
	public AudioClip gameOverSound;
	public float eneymThreshold;
	public Texture gameClear;

	// Use this for initialization
	public virtual void Start ()
	{
		EnemyDual.number = 2;
	}
	
	public virtual void ShootSound ()
	{
		audio.PlayOneShot(fire);
		// Each call takes 5, so 20 calls bring 100 down to 0.
		EnemyDual.health -= 5;
		if (EnemyDual.health <= 0) {
			audio.PlayOneShot(gameOverSound);
			if (Move1.score > 2000) {
				gameOver.guiTexture.texture = gameClear;
			}
			gameOver.active = true;
			gun.active = false;
			cursor.active = false;
			// A timeScale of 0 freezes the game until Replay or Menu sets it back to 1.
			Time.timeScale = 0;
			print("gameOver");
			AppLovin.ShowInterstitial();
		}			
		healthText.text = EnemyDual.health.ToString("f0");
		print("health" + EnemyDual.health);
	}
	
	public virtual void DeathSound ()
	{
		audio.PlayOneShot(death);
	}
	
	public virtual void DestroyObject ()
	{
		EnemyDual.number--;
		Debug.Log(EnemyDual.number);
		gameObject.SetActive(false);
		if (EnemyDual.number < 1) {
			EnemyDual.number = 2;
			EnemyDual.die = true;
		}
	}
	
	public virtual void SetXYPos ()
	{
		// Only x is shifted by eneymThreshold.
		Vector3 position = gameObject.transform.position;
		position.x = position.x + eneymThreshold;
		gameObject.transform.position = position;
		DeathSound();
	}
	
	public virtual void Update ()
	{
	}
}
