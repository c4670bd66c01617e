/*
 * Stores open/closed flags for a set of foldout sections, plus a main flag and a scroll position,
 * and can resize, clear or single out those flags.
 */
using UnityEngine;

using System.Collections.Generic;

[System.Serializable]
public class FoldoutList
{
	[SerializeField]
	public bool mainFoldout = false;
	[SerializeField]
	public Vector2 scrollPos = Vector2.zero;
	[SerializeField]
	public List<bool> foldouts = new List<bool>();

	public bool this[int index]
	{
		get{
			return foldouts[index];
		}
		set{
			foldouts[index] = value;
		}
	}

	public int Count
	{
		get{
			return foldouts.Count;
		}
	}

	public void Add(bool value)
	{
		foldouts.Add(value);
	}
	public void RemoveAt(int index)
	{
		foldouts.RemoveAt(index);
	}
	public void Reset()
	{
		for (int i = 0; i < foldouts.Count; i++) {
			foldouts[i] = false;
		}
	}

	/// <summary>
	/// Extra entries are removed from the front, so kept flags shift down: five flags updated to
	/// three drop indices 0 and 1, and the old 2–4 become 0–2.
	/// </summary>
	public void Update(int count, bool defaultValue)
	{
		while(foldouts.Count > count)
		{
			foldouts.RemoveAt(0);
		}
		for (int i = foldouts.Count; i < count; i++) {
			foldouts.Add(defaultValue);
		}
	}
	/// <summary>
	/// An index outside the list matches no entry, so every flag ends up false.
	/// </summary>
	public void Isolate(int index)
	{
		for (int i = 0; i < foldouts.Count; i++) {
			if(i != index)
			{
				foldouts[i] = false;
			}
			else{
				foldouts[i] = true;
			}			
		}
	}
	
}
