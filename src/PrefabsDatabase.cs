/*
 * Clones the first prefab whose name matches exactly, at the prefab's position.
 */
using Cyvilin.General;
using UnityEngine;

public class PrefabsDatabase : Singleton<PrefabsDatabase>
{
	public GameObject[] prefabs;

	public GameObject Spawn(string name)
	{
		return Instantiate(System.Array.Find(prefabs, p => p.name == name));
	}
}
