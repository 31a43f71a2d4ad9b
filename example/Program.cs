/*
 * Builds a fixed scene of named objects carrying the game's scripts, then reads commands from
 * standard input one line at a time until input ends. Each line sets the mouse position or the
 * held key, waits, prints an object's position and angles, or sends a named message, with an
 * optional number, to the scripts on a named object. After each command one more frame runs, and a
 * failing command prints its exception without stopping the loop.
 */
using System;
using UnityEngine;

// Does the engine's part: builds the scene, sends it the input's commands, and runs frames.
public static class Program
{
	/// <summary>
	/// Every frame advances time by a thirtieth of a second, so one second is 30 frames.
	/// </summary>
	public const float Frame = 1 / 30f;

	public static void BuildScene()
	{
		// The scene list is static, so clearing it lets BuildScene be called again for each test
		// and start fresh.
		GameObject.scene.Clear();
		foreach(string name in new[] { "SelectionSound", "HeySound", "WellDone" })
			new GameObject(name).AddComponent<AudioSource>();
		new GameObject("BiscuteParticle").AddComponent<ParticleSystem>();
		foreach(string name in new[] { "Title", "Tray", "NextBtn" })
			new GameObject(name);
		new GameObject("Buttons").transform.position = new Vector3(9, 0, 0);
		new GameObject("TabToEat").transform.position = new Vector3(9, 0, 0);
		GameObject.Find("TabToEat").AddComponent<ButtonRotate>();
		GameObject.Find("NextBtn").AddComponent<ButtonRotation>();
		for(int i = 1; i < 7; i++)
		{
			new GameObject("Icon" + i);
			// Each cookie first shows "cookie", the first name in its collection, because spriteId
			// starts at 0.
			Sprite("Biscute" + i, "cookie", "cookie-1", "cookie-2", "cookie-3", "cookie-4", "cookie-5", "cookie-6");
			GameObject.Find("Biscute" + i).AddComponent<tk2dButton>();
			GameObject.Find("Biscute" + i).AddComponent<BoxCollider>();
		}
		Sprite("BG", "bg", "bg 1");
		new GameObject("Toping").AddComponent<Toping>();
		Item("Item1", new Vector3(2, 1, 0));
		Item("Item2", new Vector3(3, -1, 0));
		GameManager.Instance.b_isShoping = true;
		Application.loadedLevel = 2;
	}

	static void Sprite(string name, params string[] spriteNames)
	{
		new GameObject(name).AddComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData { spriteNames = spriteNames };
	}

	static void Item(string name, Vector3 position)
	{
		GameObject item = new GameObject(name);
		item.transform.position = position;
		item.AddComponent<Drag>();
		item.AddComponent<tk2dSpriteAnimator>();
	}

	public static void Wait(float seconds)
	{
		// Seconds are rounded to whole frames: 0.5 s gives 15 frames and 0.9 s gives 27, while
		// anything under half a frame runs none.
		for(int i = (int)Math.Round(seconds / Frame); i > 0; i--)
			Time.RunFrame(Frame);
	}

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);

	public static void Main()
	{
		BuildScene();
		Time.RunFrame(Frame);
		for(string line; (line = Console.ReadLine()) != null;)
		{
			// An empty line leaves no words, so word[0] throws and the catch prints the error.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if(word[0] == "mouse")
					Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
				else if(word[0] == "key")
					Input.keyHeld = Enum.Parse<KeyCode>(word[1]);
				else if(word[0] == "wait")
					Wait(float.Parse(word[1]));
				else if(word[0] == "show")
					Console.WriteLine(word[1] + " at " + Find(word[1]).transform.position + ", angles " + Find(word[1]).transform.eulerAngles);
				else
					Find(word[0]).SendMessage(word[1], word.Length > 2 ? float.Parse(word[2]) : null);
				// Every command, a wait included, is followed by one more frame, which also
				// releases a held key.
				Time.RunFrame(Frame);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
