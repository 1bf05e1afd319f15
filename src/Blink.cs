/*
 * Makes the sprite blink without end, switching between fully opaque and fully transparent every
 * half second through a coroutine that restarts itself.
 */
using UnityEngine;
using System.Collections;

public class blink : MonoBehaviour
{

	


    private GameObject sprBlink;


	// Use this for initialization
	
 void Start()
     {
       StartCoroutine(blinkEffect());
     }

    void Update()
    {
    }
 
   
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        Debug.Log("false");
        
        yield return new WaitForSeconds(0.5f);
        
        Debug.Log("true");
        gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.5f);
        // A fresh copy starts just before this one ends, so one cycle runs at a time and each
        // blink takes one second.
        StartCoroutine(blinkEffect());
    }



}
