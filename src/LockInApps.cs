/*
 * On the first run, when isFirstTime is missing or false, it saves that flag and sets
 * REMOVEAD_LOCKED to true, which keeps ads on.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    if(PlayerPrefsX.GetBool("isFirstTime",false)==false)
        {   
            PlayerPrefsX.SetBool("isFirstTime",true);
            PlayerPrefsX.SetBool("REMOVEAD_LOCKED",true);
        }
	}
}
