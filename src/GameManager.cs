using UnityEngine;

/// <summary>
/// Game state shared by all scenes: the chosen baby, the unlocked levels and the per-play flags of
/// the injection scene. Made on first use and kept for the whole run.
/// </summary>
public class GameManager
{
	private static GameManager instance;

	public int sceneNo;
	public int babyCounter;

	// Level 1 is always open; the report scene unlocks the others.
	public bool isLevel1Enabled = true;
	public bool isLevel2Enabled;
	public bool isLevel3Enabled;
	public bool isLevel4Enabled;
	public bool isLevel5Enabled;

	public bool isTool1DipInsideBowl;
	public bool isZoom;
	public bool isInjectionTip;
	public bool isInjectionFilled;
	public bool isRatingDialog;
	public bool isCookie;
	public bool isFruit;

	public Vector3 initialPosFinalCookie;
	public Vector3 initialPosFinalFruit;

	public GameObject pointer1;
	public GameObject pointer2;
	public GameObject pointer3;

	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// Plays one of the scene's three spark sounds, picked at random.
	/// </summary>
	public void playSparkSoundRandomly ()
	{
		GameObject.Find ("gameplay_spark_" + Random.Range (1, 4)).GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Puts the per-play flags back to false; unlocked levels stay unlocked.
	/// </summary>
	public void resetBoolValues ()
	{
		isTool1DipInsideBowl = false;
		isZoom = false;
		isInjectionTip = false;
		isInjectionFilled = false;
		isRatingDialog = false;
		isCookie = false;
		isFruit = false;
	}
}
