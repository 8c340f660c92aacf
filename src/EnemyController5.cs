/*
 * Spawns one enemy at a time: each time Enemy.die is raised it clears the flag, hides the whole
 * pool and shows the next enemy from a looping pattern at that enemy's xPos and yPos.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyController5 : MonoBehaviour
{
    public GameObject[] enemy;
    public float[] range;
    public float[] xPos;
    public float[] yPos;
    /// <summary>
    /// Holds pool indices 0 to 4, so enemy, xPos and yPos need at least five entries.
    /// </summary>
    private int[] pattern;
    private int index;

    public Type firstSprite = typeof(Sprite);
	// Use this for initialization
	
	public EnemyController5 ()
	{
		this.pattern = new int[] {2, 4, 1, 3, 2, 4, 0, 1, 3, 2, 4, 1, 2, 3, 4, 0, 1, 2, 4, 3, 0, 4, 2, 1, 3, 4, 0, 2, 1, 4, 3, 0, 2, 4, 3, 1};
	}

	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Enemy.die) {
			Enemy.die = false;
			int i = 0;
			while (i < this.enemy.Length) {
				this.enemy [i].active = false;
				i++;
			}
			if (this.index >= this.pattern.Length) {
				this.index = 0;
			}
			int n = this.pattern [this.index++];
			Vector3 position = this.enemy [n].transform.position;
			position.x = xPos [n];
			position.y = yPos [n];
			this.enemy [n].transform.position = position;
			this.enemy [n].active = true;
		}
	}
}
