/*
 * Tests single scripts outside their scenes: dragging, item drops, a touch button, the report
 * screen, splashes, persistent sound, Utils, stored bools and the checklist. Each test drives the
 * EngineHost mouse, keys, frames and game time and then checks the objects it named.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ComponentTests : GameTest
{
	/// <summary>
	/// Moves the host mouse to the screen point of a world position, then sends the mouse message
	/// straight to the object, so its handler reads that position.
	/// </summary>
	static void Mouse (GameObject o, string message, Vector3 world)
	{
		EngineHost.MoveMouse (Camera.main.WorldToScreenPoint (world));
		o.SendMessage (message);
	}

	[Fact]
	public void DragPointsAtTheBabyAndPutsTheToolBackOnRelease ()
	{
		Game.babyCounter = 4;
		GameObject ice = Find ("Scene2tool3");
		ice.AddComponent<Drag> ();
		// One frame runs so the added Drag starts before it gets mouse messages.
		EngineHost.Frame ();
		Assert.False (Shown ("pointer"));
		Vector3 picked = ice.transform.position;
		Mouse (ice, "OnMouseDown", picked);
		Assert.True (Shown ("pointer"));
		// Picking up the tool for baby 4 shows the pointer at this exact height and turns zoom on.
		Assert.Equal (0.7502125f, Find ("pointer").transform.position.y);
		Assert.Equal ("ice use copy", Sprite ("Scene2tool3"));
		Assert.True (Game.isZoom);
		Mouse (ice, "OnMouseDrag", new Vector3 (1f, 2f, 0f));
		Assert.Equal (2f, ice.transform.position.y);
		Mouse (ice, "OnMouseUp", new Vector3 (1f, 2f, 0f));
		// On release the tool goes back to its picked x and its bowl sprite, and zoom and the
		// pointer are turned off.
		Assert.Equal (picked.x, ice.transform.position.x);
		Assert.Equal ("ice bowl", Sprite ("Scene2tool3"));
		Assert.False (Game.isZoom);
		Assert.False (Shown ("pointer"));
	}

	[Fact]
	public void DraggedItemsSetTheirFlagAndRecordWhereTheyWereLetGo ()
	{
		Find ("cookieObj").AddComponent<itemsDrag> ();
		Find ("fruitObj").AddComponent<itemsDrag> ();
		// The plate's position is what each drag records as its drop point.
		Find ("plate").transform.position = new Vector3 (1.5f, -2f, 0f);
		// Each drag sets only its own flag, so the fruit flag stays false after the cookie drop.
		Commands.Execute ("drag cookieObj plate");
		Assert.True (Game.isCookie);
		Assert.False (Game.isFruit);
		Assert.Equal (1.5f, Game.initialPosFinalCookie.x);
		Assert.Equal (-2f, Game.initialPosFinalCookie.y);
		Commands.Execute ("drag fruitObj plate");
		Assert.True (Game.isFruit);
		Assert.Equal (-2f, Game.initialPosFinalFruit.y);
	}

	[Fact]
	public void ButtonClicksOnlyOnAReleaseInsideTheSprite ()
	{
		GameObject o = new GameObject ("button");
		SSButton button = o.AddComponent<SSButton> ();
		int clicks = 0;
		button.TouchDown_Click_Event += () => clicks++;
		EngineHost.Frame ();
		// A release at (20, 20) with no press gives no click. A press at (250, 390) gives none
		// until the release that follows.
		EngineHost.MoveMouse (new Vector3 (20f, 20f, 0f));
		EngineHost.PressMouse (false);
		EngineHost.Frame ();
		Assert.Equal (0, clicks);
		EngineHost.MoveMouse (new Vector3 (250f, 390f, 0f));
		EngineHost.PressMouse (true);
		EngineHost.Frame ();
		Assert.Equal (0, clicks);
		EngineHost.PressMouse (false);
		EngineHost.Frame ();
		Assert.Equal (1, clicks);
	}

	[Fact]
	public void ReportScreenshotMasksAndSceneChange ()
	{
		Load (4);
		Do ("wait 0.1");
		GameObject buttons = Find ("buttons");
		// The file is deleted first, so the bytes read later can only come from this capture.
		File.Delete (Path.Combine (Application.persistentDataPath, "screenshot.png"));
		Find ("FinalScene").SendMessage ("CaptureScreen");
		Assert.False (buttons.activeSelf);
		// Compares the file's first four bytes with fixed values.
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes (Path.Combine (Application.persistentDataPath, "screenshot.png")) [0..4]);
		Find ("FinalScene").SendMessage ("screenShotCapture");
		Assert.True (buttons.activeSelf);
		FSCMainScript script = Find ("FinalScene").GetComponent<FSCMainScript> ();
		Assert.Same (script, FSCMainScript.Instance);
		script.AddMask (3f, 0f);
		script.AddMask (0.5f, -1f);
		// The DepthMask(Clone) that is found sits at y -1, the second mask's y.
		Assert.Equal (-1f, Find ("DepthMask(Clone)").transform.position.y);
		GameObject music = Find ("bgSound");
		// eventHandler with 1 removes bgSound at once. The load of level 1 shows only after the
		// next frame.
		Find ("FinalScene").SendMessage ("eventHandler", 1);
		Assert.True (music == null);
		EngineHost.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SplashScreensLeadToTheChart ()
	{
		EngineHost.LevelBuilder = null;
		new GameObject ("splash").AddComponent<IC_Splash> ();
		EngineHost.Frame ();
		// In the stub every clip lasts one second, so level 1 loads between 0.9 s and 1.1 s after
		// Play.
		Find ("sprRainbow").GetComponent<tk2dSpriteAnimator> ().Play ();
		EngineHost.Run (0.9f);
		Assert.Equal (0, Application.loadedLevel);
		EngineHost.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
		Load (0);
		new GameObject ("splash").AddComponent<Splash> ();
		// Splash switches to level 1 between 4.2 s and 4.4 s.
		EngineHost.Run (4.2f);
		Assert.Equal (0, Application.loadedLevel);
		EngineHost.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MusicAndPointersStayThroughALevelLoad ()
	{
		// pointer1 and the sound object soundLoop makes are both expected to survive Load(1).
		Game.pointer1 = new GameObject ("pointer1");
		new GameObject ("doctor").AddComponent<Doctorprepration> ();
		new GameObject ("music").AddComponent<soundLoop> ();
		EngineHost.Frame ();
		GameObject sound = Find ("OPERATE - DELIVERY SCENE");
		Assert.True (Played ("GamePlay"));
		Find ("doctor").SendMessage ("bakward");
		Assert.True (Played ("buttonclick"));
		Load (1);
		Assert.False (Game.pointer1 == null);
		Assert.False (sound == null);
	}

	[Fact]
	public void UtilsUnlocksTintsScalesAndPunches ()
	{
		// The banner is shown first so that unlockAll's effect on admobBanner can be seen.
		ConsoliAds.Instance.ShowBanner ();
		Utils.unlockAll ();
		Assert.False (PlayerPrefsX.GetBool ("JUICES_LOCKED", true));
		Assert.False (PlayerPrefsX.GetBool ("LEVEL5_LOCKED", true));
		Assert.False (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true));
		Assert.False (ConsoliAds.Instance.admobBanner);
		Utils.unlockmask ();
		Assert.False (PlayerPrefsX.GetBool ("MASK_9_LOCKED", true));
		Utils.unlockScior ();
		Assert.True (PlayerPrefsX.GetBool ("HEALER"));
		tk2dSprite sprite = Find ("sprite").GetComponent<tk2dSprite> ();
		sprite.color = new Color (1f, 1f, 1f, 0.5f);
		// Index 15 leaves the colour as it was, with alpha still 0.5. Index 3 sets red to 189/255
		// and alpha to 1.
		Utils.setSpriteColor (sprite, 15);
		Assert.Equal (0.5f, sprite.color.a);
		Utils.setSpriteColor (sprite, 3);
		Assert.Equal (189f / 255f, sprite.color.r);
		Assert.Equal (1f, sprite.color.a);
		// getX and getY return their input unchanged in this host.
		Assert.Equal (120f, Utils.getX (120f));
		Assert.Equal (200f, Utils.getY (200f));
		Utils.punch ();
		Assert.True (Find ("Nuggets").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Equal (50, Find ("Nuggets").GetComponent<Renderer> ().sortingOrder);
		Assert.True (Played ("CompleteSound"));
		EngineHost.Run (0.2f);
		Assert.NotEqual (1f, Find ("GreatJob").transform.localScale.x);
		// Escape counts as pressed only in the frame it went down. After one more frame it does
		// not.
		EngineHost.PressKey (KeyCode.Escape);
		Assert.True (new Utils ().isBackKeyPressed ());
		EngineHost.Frame ();
		Assert.False (new Utils ().isBackKeyPressed ());
	}

	[Fact]
	public void StoredBoolBeatsTheDefault ()
	{
		// With nothing stored, the given default comes back, or false when none is given. A stored
		// value wins over any default.
		Assert.True (PlayerPrefsX.GetBool ("key", true));
		Assert.False (PlayerPrefsX.GetBool ("key"));
		PlayerPrefsX.SetBool ("key", false);
		Assert.False (PlayerPrefsX.GetBool ("key", true));
		PlayerPrefsX.SetBool ("key", true);
		Assert.True (PlayerPrefsX.GetBool ("key"));
	}

	[Fact]
	public void ChecklistTicksTheToolAndPanelsMoveOffAndOn ()
	{
		// tick3 becomes opaque and the particles play. checklistTick(9) leaves tick8 at alpha 0.
		RandomParticles.checklistTick (3);
		Assert.Equal (1f, Find ("tick3").GetComponent<tk2dSprite> ().color.a);
		Assert.True (Find ("checkListparticle").GetComponent<ParticleSystem> ().isPlaying);
		tk2dSprite tick8 = Find ("tick8").GetComponent<tk2dSprite> ();
		tick8.color = new Color (1f, 1f, 1f, 0f);
		RandomParticles.checklistTick (9);
		Assert.Equal (0f, tick8.color.a);
		RandomParticles.toolsDisabled ();
		RandomParticles.tools2Disabled ();
		// Disabled panels sit at y -10.2. Enabling them moves tools to x 2.34 and tools2 to y
		// -0.22.
		Assert.Equal (-10.2f, Find ("tools").transform.position.y);
		Assert.Equal (-10.2f, Find ("tools2").transform.position.y);
		RandomParticles.toolsEnabled ();
		RandomParticles.tools2Enabled ();
		Assert.Equal (2.34f, Find ("tools").transform.position.x);
		Assert.Equal (-0.22f, Find ("tools2").transform.position.y);
	}
}
