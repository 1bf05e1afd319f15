/*
 * Animates the splash scene and then moves on. It starts endless rotations on c1 through c5,
 * swinging rotations on breadMan and c6, and looping drifts of Birds and Cloud, then loads level 1
 * after 4.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Debug.Log("dffdfs");

        // The bound of 6 is exclusive, so c6 is skipped here and gets the separate pingPong
        // rotation below.
        for (int i = 1; i < 6; i++)
        {
            
            iTween.RotateBy(GameObject.Find("c" + i), iTween.Hash("z", 10.22f, "time", 12.5f ,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        iTween.RotateTo(GameObject.Find("breadMan"), iTween.Hash("z", 10.22f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("c6"), iTween.Hash("z", 10.22f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("Birds"), iTween.Hash("x", 13.22f, "time", 5.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(GameObject.Find("Cloud"), iTween.Hash("x", 13.22f, "time", 15.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

        StartCoroutine(playScene());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator playScene()
    {

        // This delay sets how long the splash is shown before level 1 replaces it.
        yield return new WaitForSeconds(4.3f);
        Application.LoadLevel(1);
    }
    public void buttonPressed()
    {
        Debug.Log("button pressed");
    }
}
