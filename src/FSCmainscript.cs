/*
 * Runs the end-of-scene controls. A lazily found singleton caches the "buttons" toolbox in Start,
 * and the other methods rely on that. onBtn slides "FinalSceneObject" out and back while its
 * button stays hidden. CaptureScreen hides the toolbox before capturing, and screenShotCapture
 * shows it again. AddMask places mask copies inside a fixed rectangle, and eventHandler loads a
 * level by index.
 */
using UnityEngine;
using System.Collections;

public class FSCMainScript : MonoBehaviour 
{
	private static FSCMainScript instance;
	private GameObject BtnHome;
	private GameObject BtnReplay;
	private GameObject BtnCapture;
	private GameObject BtnFacebook;
	private GameObject toolbox;
	public GameObject btn;
	private bool once;
	private Vector3 screenPoint;
	private Vector3 offset;

	public static FSCMainScript Instance
	{
		get
		{
			// The first access searches the scene and caches the result, so later accesses skip
			// the search; if no instance exists, null is returned.
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(FSCMainScript)) as FSCMainScript;
			}
			return instance;
		}
	}

	void Start () 
	{
		toolbox=GameObject.Find("buttons");
	}

	/// <summary>
	/// The tween's x target depends on whether the scene name contains "FridgeScene". The final 0.5
	/// s wait matches the return tween's time, so btn reappears only after the slide back ends.
	/// </summary>
	IEnumerator onBtn(){
		btn.SetActive(false);
		if(Application.loadedLevelName.Contains("FridgeScene")){
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",0.9f,"time",0.5f));
		}
		else{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",-1.39f,"time",0.5f));
		}
		yield return new WaitForSeconds(5);
		if(Application.loadedLevelName.Contains("FridgeScene")){
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",2.423413f,"time",0.5f));
		}
		else{
		iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",0.0f,"time",0.5f));
		}
		yield return new WaitForSeconds(0.5f);
		btn.SetActive(true);
	}
	// Update is called once per frame
	void Update () 
	{
	}

	public void FacebookButtonUp()
	{
	}


	public void CaptureButtonUp()
	{
	}

	IEnumerator TakeScreenshot()
	{
		// Waiting for the end of the frame lets ReadPixels read the fully rendered image.
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply(); 
		byte[] screenshot = tex.EncodeToPNG();
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "come visit baby vaccination injection and get your babies vaccinated.Download Baby Vaccination Injection now and make sure your baby stays healthy and happy\nhttps://store.example/apps/baby-vaccination-injection");
	}


	public void disableButtons()
	{
		toolbox.SetActive(false);
	}
	public void enableButtons()
	{
		Debug.Log("btn visible");
		toolbox.SetActive(true);
	}

	public void CaptureScreen()
	{

		Debug.Log("hello");
		disableButtons();
		Application.CaptureScreenshot("screenshot.png"); 
		Debug.Log("Application Data-->"+Application.persistentDataPath);
	}

	public void screenShotCapture()
	{
		Debug.Log("call back  of capture screenshot");
		enableButtons();
	}

	public void AddMask(float x, float y)
	{
		// For example, (0,0) spawns a DepthMask copy at z=0, but (2,0) does not, since x must stay
		// below 1.986897.
		if(x>-1.549063 && x<1.986897 && y<3.704161 && y>-2.551768)
		{

			Debug.Log("eating");
			Instantiate(GameObject.Find("DepthMask"), new Vector3(x,y,0), Quaternion.identity);
		}
	}
	
	void eventHandler(int i){
		// Level 1 destroys "bgSound" before it loads.
		if(i == 1){
			Destroy(GameObject.Find("bgSound"));
		}
		Application.LoadLevel(i);
	}


	public string ApiQuery = "";
}
