/*
 * Marks its game object to persist across scene loads; the other Unity callbacks are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingDest : MonoBehaviour
{
	public LoadingDest()
	{
	}

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
