using UnityEngine;

/// <summary>
/// Pans the camera, then fades and loads scene 2 when the pan ends.
/// </summary>
public class bedShowing : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // oncompletetarget makes iTween call CameraFadeOutfuN on this object instead of on the
        // camera.
        iTween.MoveTo(GameObject.Find("tk2dCameraNEW"), iTween.Hash("x", -3.491458f,"easeType", iTween.EaseType.linear, "time", 8.1f, "oncomplete", "CameraFadeOutfuN", "oncompletetarget", gameObject));
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    void CameraFadeOutfuN()
    {
         Fader.Instance.FadeIn(1).Pause(1).LoadLevel(2).FadeOut(3);
    }

 
}
