using UnityEngine;

/// <summary>
/// The single enemy: it shoots and dies as EnemyDual does, on the same health, but each kill ends its wave.
/// </summary>
[System.Serializable]
public class Enemy : EnemyDual
{
	public static new bool die;

	/// <summary>
	/// The one enemy is hidden and die is raised, which tells EnemyController5 to show the next one.
	/// </summary>
	public override void DestroyObject ()
	{
		gameObject.SetActive(false);
		Enemy.die = true;
	}
}
