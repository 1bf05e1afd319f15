/*
 * Static helpers for gameplay feedback. setRandomColorParticle tints a renderer's material with
 * one of a fixed set of colors. checklistTick uses it to flash the "checkListparticle" effect,
 * shakes the checklist button and makes a numbered tick sprite visible. The tools methods move the
 * "tools" and "tools2" groups between a parked position and a shown position. The MonoBehaviour
 * methods are empty, and the statics need no attached instance.
 */
using UnityEngine;

public class RandomParticles : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public static void setRandomColorParticle (GameObject particleObj)
	{
		// The int overload of Random.Range excludes its upper bound, so newVal is 1 to 7.
		int newVal = Random.Range (1, 8);
		Debug.Log ("random value:" + newVal);
		
		switch (newVal) {
		case 1:
			particleObj.GetComponent<Renderer> ().material.color = new Color (255, 0, 0);
			break;
		case 2:
			particleObj.GetComponent<Renderer> ().material.color = new Color (0, 255, 0);
			break;

		case 3:
			particleObj.GetComponent<Renderer> ().material.color = new Color (0, 0, 255);
			break;

		case 4:
			particleObj.GetComponent<Renderer> ().material.color = new Color (255, 255, 0);
			break;

		case 5:
			particleObj.GetComponent<Renderer> ().material.color = new Color (255, 255, 255);
			break;

		case 6:
			particleObj.GetComponent<Renderer> ().material.color = new Color (0, 255, 255);
			break;

		case 7:
			particleObj.GetComponent<Renderer> ().material.color = new Color (255, 0, 255);
			break;
		case 8:
			particleObj.GetComponent<Renderer> ().material.color = new Color (100, 100, 255);
			break;
		case 9:
			particleObj.GetComponent<Renderer> ().material.color = new Color (122, 92, 128);
			break;
		case 10:
			particleObj.GetComponent<Renderer> ().material.color = new Color (171, 230, 51);
			break;
		default:
			break;
		}

		
	
		}

		/// <summary>
		/// Toolno picks which of "tick1" to "tick8" becomes opaque white. Any other value still
		/// recolors and plays the particle and shakes the button, but marks no tick.
		/// </summary>
		public static void checklistTick (int Toolno)
		{
		setRandomColorParticle(GameObject.Find("checkListparticle"));
		GameObject.Find("checkListparticle").GetComponent<ParticleSystem>().Play();
		
							// Shakes the checklist button sideways by 0.3 as feedback for the
							// tick.
							iTween.ShakePosition(GameObject.Find("checkListBtn"),iTween.Hash("x",0.3f));
		
						switch (Toolno) {
						case 1: GameObject.Find ("tick1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 2: GameObject.Find ("tick2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 3: GameObject.Find ("tick3").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 4: GameObject.Find ("tick4").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 5: GameObject.Find ("tick5").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 6: GameObject.Find ("tick6").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 7: GameObject.Find ("tick7").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						case 8: GameObject.Find ("tick8").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); break;
						
						default:
							break;
						}
		
		}

		/// <summary>
		/// Parks "tools" at (0.42, -10.2). The object stays active and only moves; toolsEnabled
		/// puts it back at (2.34, -0.22).
		/// </summary>
		public static void toolsDisabled ()
		{
				GameObject.Find ("tools").transform.position = new Vector2 (0.42f, -10.2f);
		}

		public static void toolsEnabled ()
		{
				GameObject.Find ("tools").transform.position = new Vector2 (2.34f, -0.22f);
		}
		/// <summary>
		/// Same parking and restoring as the "tools" pair, applied to "tools2" with the same two
		/// positions.
		/// </summary>
		public static void tools2Disabled ()
		{
				GameObject.Find ("tools2").transform.position = new Vector2 (0.42f, -10.2f);
		}
		
		public static void tools2Enabled ()
		{
				GameObject.Find ("tools2").transform.position = new Vector2 (2.34f, -0.22f);
		}
}
