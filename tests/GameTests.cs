using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	readonly StringWriter console = new StringWriter();

	public GameTests()
	{
		// Debug.Log writes to the console, so every log line from the scripts ends up in this
		// buffer, where Printed can count it.
		Console.SetOut(console);
		Program.BuildScene();
		// This first frame runs every script's Start before any test step.
		Time.RunFrame(Program.Frame);
	}

	static void Send(string target, string message, object value = null) => GameObject.Find(target).SendMessage(message, value);
	static Vector3 At(string name) => GameObject.Find(name).transform.position;
	/// <summary>
	/// This reverses the camera's fixed mapping, so world point (2, 1) becomes screen pixel (608,
	/// 384).
	/// </summary>
	static void Mouse(float x, float y) => Input.mousePosition = new Vector3(480 + x * 64, 320 + y * 64, 0);
	/// <summary>
	/// This counts whole-line matches across everything printed since the test began.
	/// </summary>
	int Printed(string line) => console.ToString().Split(Environment.NewLine).Count(l => l == line);

	static string Sprite(string name)
	{
		tk2dSprite sprite = GameObject.Find(name).GetComponent<tk2dSprite>();
		// spriteId is an index into the collection's names, so id 0 reads back as "cookie".
		return sprite.Collection.spriteNames[sprite.spriteId];
	}

	[Fact]
	public void ButtonsSwingBackAndForth()
	{
		Assert.Equal(20f, GameObject.Find("NextBtn").transform.eulerAngles.z);
		Assert.Equal(20f, GameObject.Find("TabToEat").transform.eulerAngles.z);
		// Half a second is 15 frames, and by then the angle has swung from 20 to -20, within 0.01.
		Program.Wait(0.5f);
		Assert.Equal(-20f, GameObject.Find("NextBtn").transform.eulerAngles.z, 0.01f);
		Assert.Equal(-20f, GameObject.Find("TabToEat").transform.eulerAngles.z, 0.01f);
		Program.Wait(0.5f);
		Assert.Equal(20f, GameObject.Find("NextBtn").transform.eulerAngles.z, 0.01f);
	}

	[Fact]
	public void DraggedItemFollowsTheMouse()
	{
		Drag drag = GameObject.Find("Item2").GetComponent<Drag>();
		int events = 0;
		// The weights 1, 10 and 100 let the total of 111 show that each event fired exactly once.
		drag.ActionDownEvent += () => events += 1;
		drag.ActionMoveEvent += () => events += 10;
		drag.ActionUpEvent += () => events += 100;
		// The press is half a unit off Item2 at (3, -1), and dragging the mouse to (4.5, 1.5) is
		// expected to keep that offset, which gives (4, 1).
		Mouse(3.5f, -0.5f);
		Send("Item2", "OnMouseDown");
		Assert.False(Screen.showCursor);
		Mouse(4.5f, 1.5f);
		Send("Item2", "OnMouseDrag");
		Assert.Equal("(4, 1, 0)", At("Item2").ToString());
		Send("Item2", "OnMouseUp");
		Assert.True(Screen.showCursor);
		Assert.Equal(111, events);
	}

	[Fact]
	public void ItemDroppedInTheBasketIsCountedOnce()
	{
		// The count is read first because GameManager.Instance may carry a count over from an
		// earlier test.
		int count = GameManager.Instance.i_shoppinItemCount;
		Mouse(2, 1);
		Send("Item1", "OnMouseDown");
		Assert.False(GameObject.Find("Item1").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.Equal(1, Printed("SelectionSound: sound played"));
		Mouse(-2, -3);
		Send("Item1", "OnMouseDrag");
		Assert.Equal(count + 1, GameManager.Instance.i_shoppinItemCount);
		Assert.True(Screen.showCursor);
		// After 30 frames a new drag toward (0, 0) is expected to leave Item1 at the asserted
		// point, not at the mouse.
		Program.Wait(1);
		Mouse(0, 0);
		Send("Item1", "OnMouseDrag");
		Assert.Equal("(-1.819353, -3.227543, 0)", At("Item1").ToString());
		Mouse(3, -1);
		Send("Item2", "OnMouseDown");
		Mouse(-2, -1);
		Send("Item2", "OnMouseDrag");
		// Dropping Item2 must not raise the count again, so it stays one above the starting value.
		Assert.Equal(count + 1, GameManager.Instance.i_shoppinItemCount);
	}

	[Fact]
	public void ToppingGoesOnTheTappedCookieOnceAnIconIsPicked()
	{
		// A cookie tapped before any icon is picked stays "cookie"; the number 3 sent next is
		// converted to the method's parameter type by SendMessage.
		Send("Toping", "BiscuteTopping1");
		Send("Toping", "TopingSelect", 3f);
		Assert.Equal(1, Printed("SelectionSound: sound played"));
		Send("Toping", "BiscuteTopping2");
		for(int i = 1; i < 7; i++)
			Assert.Equal(i == 2 ? "cookie-3" : "cookie", Sprite("Biscute" + i));
	}

	[Fact]
	public void EscapeGoesBackOneLevel()
	{
		// The key is held for only this one frame, and going back from level 2 is expected to give
		// level 1.
		Input.keyHeld = KeyCode.Escape;
		Time.RunFrame(Program.Frame);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FinishingClearsTheTableAndOpensEating()
	{
		Send("Toping", "BtnForEat");
		foreach(string line in new[] { "HeySound: sound played", "WellDone: sound played", "BiscuteParticle: particles played", "AdsHandler: interstitial asked for; no ad shown" })
			Assert.Equal(1, Printed(line));
		// 27 frames in, Buttons has not yet left x = 9; by the later check, 60 frames in all, it
		// is expected at 0.
		Program.Wait(0.9f);
		Assert.Equal(9f, At("Buttons").x);
		Program.Wait(1.1f);
		foreach(string name in new[] { "Title", "Tray", "NextBtn", "Icon1", "Icon2", "Icon3", "Icon4", "Icon5", "Icon6" })
			Assert.Equal(9f, At(name).x);
		Assert.Equal(0f, At("Buttons").x);
		Assert.Equal(0f, At("TabToEat").x);
		Assert.Equal(0.3937306f, At("Tray").y);
		for(int i = 1; i < 7; i++)
		{
			Assert.Null(GameObject.Find("Biscute" + i).GetComponent<Collider>());
			Assert.False(GameObject.Find("Biscute" + i).GetComponent<tk2dButton>().enabled);
		}
		Assert.Equal("bg 1", Sprite("BG"));
		Assert.NotNull(GameObject.Find("BG").GetComponent<Eating>());
		Assert.NotNull(GameObject.Find("BG").GetComponent<FinalEating>());
	}

	[Fact]
	public void TapsEatTheCookiesOnlyAfterFinishing()
	{
		// Before BtnForEat, a tap on BG eats nothing.
		Send("BG", "OnMouseDown");
		Assert.NotNull(GameObject.Find("Biscute1"));
		Send("Toping", "BtnForEat");
		Program.Wait(2);
		// There are seven taps for six cookies, so the last tap finds the count at 6 and does
		// nothing.
		for(int i = 0; i < 7; i++)
			Send("BG", "OnMouseDown");
		for(int i = 1; i < 7; i++)
			Assert.Null(GameObject.Find("Biscute" + i));
		Assert.Equal(6, GameManager.Instance.i_CookiesCount);
		Program.Wait(1);
		Assert.Equal(9f, At("TabToEat").x);
		// WellDone is expected twice: once from BtnForEat and once when FinalEating sees all six
		// cookies eaten.
		Assert.Equal(2, Printed("WellDone: sound played"));
	}
}
