using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool of the markers shown where a miss was tapped, tagged "WrongAnswer".
/// </summary>
public class WrongAnswerObjectPooler : MonoBehaviour
{
	public static WrongAnswerObjectPooler instance;

	public GameObject pooledObject;
	public int pooledAmount = 10;
	List<GameObject> pooledObjects;

	void Awake()
	{
		instance = this;
		pooledObjects = new List<GameObject>();
		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = (GameObject)Instantiate(pooledObject);
			obj.tag = "WrongAnswer";
			obj.SetActive(false);
			obj.transform.SetParent(transform);
			pooledObjects.Add(obj);
		}
	}

	/// <summary>An inactive marker, or null when all are in use.</summary>
	public GameObject GetPooledObject()
	{
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			if (pooledObjects[i] != null && !pooledObjects[i].activeSelf)
			{
				return pooledObjects[i];
			}
		}
		return null;
	}
}
