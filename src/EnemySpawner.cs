using UnityEngine;

/// <summary>
/// Spawns the enemy prefab at each spawn point when it starts, which is when Btn_Play enables it.
/// </summary>
public class EnemySpawner : MonoBehaviour {

	public GameObject enemy;
	public Transform[] spawnPoints;

	void Start ()
	{
		foreach (Transform point in spawnPoints)
		{
			Instantiate (enemy, point.position, point.rotation);
		}
	}
}
