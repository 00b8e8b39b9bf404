/*
 * Declares a MonoBehaviour whose per-frame Update method does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjShowF : MonoBehaviour
{
	public virtual void Update()
	{
	}
}
