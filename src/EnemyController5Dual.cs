/*
 * Spawns a wave of two enemies each time EnemyDual.die is raised, clearing the flag and showing
 * the next two pattern entries at their xPos and yPos.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyController5Dual : MonoBehaviour
{
    public GameObject[] enemy;
    public float[] range;
    public float[] xPos;
    public float[] yPos;
    private int[] pattern;
    private int index;

    public Type firstSprite = typeof(Sprite);
	// Use this for initialization
	
	public EnemyController5Dual ()
	{
		this.pattern = new int[] {2, 4, 1, 3, 2, 4, 0, 1, 3, 2, 4, 1, 2, 3, 4, 0, 1, 2, 4, 3, 0, 4, 2, 1, 3, 4, 0, 2, 1, 4, 3, 0, 2, 4, 3, 1};
	}

	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (EnemyDual.die) {
			EnemyDual.die = false;
			// With 36 entries the pairs stay aligned across the wrap, e.g. (2,4) then (1,3), and
			// no pair repeats an index.
			for (int i = 0; i < 2; i++) {		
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
}
