/*
 * Drives the player's gun: each click starts ShootAnim while bullets remain, which hit-tests the
 * clicked point for an Enemy-tagged collider, adds 100 per hit and refreshes the shot, kill and
 * accuracy texts, starting ReloadAnim after the last bullet. This object follows the held pointer,
 * the best score is kept in PlayerPrefs per num, and Escape returns to SceneSelection.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Move1 : MonoBehaviour
{
	public float speed = 1.5f;
	public float rotationSpeed = 90;
	private Vector3 pos;
	private Quaternion qTo;
	public bool down;
	public float yThreshold;
	public bool bounry;
	public Texture2D shootGun;
	public Texture2D gun;
	public GUITexture playerGun;
	public AudioClip shootSound;
	public AudioClip reloadSound;
	public int bullets = 15;
	public Texture2D[] reload;
	public Animator animator;
	public GUIText scoreText;
	/// <summary>
	/// Static so it outlives scene loads; EnemyDual reads it at game over and Replay.Start resets
	/// it.
	/// </summary>
	public static int score;
	int highScore;
	public GUIText bulletText;
	public GUIText highScoreText;
	public int shots;
	public GUIText killsText;
	public int counter;
	public int accuracy;
	public GUIText accuracyText;
	public GUIText shotsText;
	public int num;
	// Use this for initialization
	public virtual void Start ()
	{
		// e.g. num 3 reads key highScore3, so each num keeps its own record.
		highScore = PlayerPrefs.GetInt("highScore" + num);
		pos = transform.position;
		qTo = transform.rotation;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Time.timeScale = 1;
			Application.LoadLevel("SceneSelection");
		}
		if (Input.GetMouseButtonDown(0)) {
			pos.y = Mathf.Clamp(Input.mousePosition.y, 5, 172);
			pos.x = Input.mousePosition.x;
			down = true;
			pos.z = transform.position.z - Camera.main.transform.position.z;
			pos = Camera.main.ScreenToWorldPoint(pos);
			if (bullets > 0) {
				StartCoroutine_Auto(ShootAnim());
			}
			if (0 == highScore) {
				highScore = Move1.score;
				PlayerPrefs.SetInt("highScore" + num, highScore);
			}
			else if (highScore < Move1.score) {
				highScore = Move1.score;
				PlayerPrefs.SetInt("highScore" + num, highScore);
			}
		}
		highScore = PlayerPrefs.GetInt("highScore" + num);
		highScoreText.text = highScore.ToString("f0");
		if (Input.GetMouseButtonUp(0)) {
			down = false;
		}
		if (down) {
			pos.x = pos.x + 4.2f;
			if (!(transform.position.y > 0.7f)) {
				pos.y = pos.y + yThreshold;
			}
			// e.g. 800-pixel screen, pointer y 300: (300 + 100) / 800 = 0.5; results above 0.7 are
			// capped.
			float normalizedScreenY = Mathf.Clamp((Input.mousePosition.y + 100) / Screen.height, 0, 0.7f);
			transform.position = new Vector3(Input.mousePosition.x / Screen.width + 0.08f, normalizedScreenY, 10);
		}
	}
	
	public virtual IEnumerator ShootAnim ()
	{
		// Called from Update in the click frame, this part runs at once, so the button-down check
		// still holds.
		if (Input.GetMouseButtonDown(0)) {
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D hitCollider = Physics2D.OverlapPoint(mousePosition);
			if (null != hitCollider
			    && hitCollider.transform.tag == "Enemy") {
				animator = (Animator) hitCollider.gameObject.GetComponent("Animator");
				animator.SetInteger("Hurt", 1);
				shots++;
				killsText.text = shots.ToString("f0");
				Move1.score += 100;
				scoreText.text = Move1.score.ToString("f0");
				animator.SetInteger("Hurt", 1);
			}
		}
		bullets--;
		counter++;
		shotsText.text = counter.ToString("f0");
		// Integer percentage; counter is at least 1 here, e.g. 7 hits in 9 shots gives 77.
		accuracy = shots * 100 / counter;
		accuracyText.text = accuracy.ToString("f0");
		playerGun.texture = shootGun;
		audio.PlayOneShot(shootSound);
		yield return new WaitForSeconds(0.02f);
		playerGun.texture = gun;
		if (bullets == 0) {
			StartCoroutine_Auto(ReloadAnim());
		}
		
		bulletText.text = bullets.ToString("f0");
	}
	
	public virtual IEnumerator ReloadAnim ()
	{
		// -1 fails the bullets > 0 test in Update, so no shot starts until the frames finish and
		// 15 is restored.
		bullets = -1;
		audio.PlayOneShot(reloadSound);
		int i = 0;
		while (i < reload.Length) {
			playerGun.texture = reload [i];
			yield return new WaitForSeconds(0.03f);
			i++;
		}
		playerGun.texture = gun;
		bullets = 15;
	}
	
	public virtual void OnMouseDown ()
	{
	}
}
