using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh launch: the engine, the game's singletons and the stand-ins'
/// state put back, the example's level table as the level builder.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		EngineHost.Reset ();
		foreach (System.Type type in new[] { typeof (GameManager), typeof (ConsoliAds), typeof (FSCMainScript) })
			type.GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		SoomlaStore.answersPaid = false;
		EngineHost.LevelBuilder = Levels.Build;
	}

	protected static GameManager Game {
		get { return GameManager.Instance; }
	}

	protected static void Load (int level)
	{
		Application.LoadLevel (level);
		EngineHost.Frame ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Commands.Execute (line);
	}

	protected static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	protected static string Sprite (string name)
	{
		return Find (name).GetComponent<tk2dSprite> ().spriteName;
	}

	protected static string Text (string name)
	{
		return Find (name).GetComponent<tk2dTextMesh> ().text;
	}

	protected static bool Shown (string name)
	{
		return Find (name).GetComponent<Renderer> ().enabled;
	}

	protected static bool Played (string name)
	{
		return Find (name).GetComponent<AudioSource> ().isPlaying;
	}
}
