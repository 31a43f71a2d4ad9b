// A small working replacement of the parts of the 2D Toolkit plug-in the scripts use: sprites set by
// name from their collection, an animator that can be stopped, and a button that can be disabled.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	// Given by the scene.
	public string[] spriteNames;

	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public void SetSprite(int id)
	{
		Debug.Log(gameObject.name + ": sprite " + Collection.spriteNames[id]);
		spriteId = id;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing = true;

	public void StopAndResetFrame()
	{
		Playing = false;
		Debug.Log(gameObject.name + ": animation stopped");
	}
}

public class tk2dButton : MonoBehaviour {}
