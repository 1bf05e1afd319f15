/*
 * Runs the store screen. It starts a coroutine that moves a firework effect to a random spot every
 * 1.6 seconds, logs the screen, shows an ad unless ads were removed, and handles the buy and back
 * buttons.
 */
using UnityEngine;
using System.Collections;
using Soomla;
using Soomla.Store;
using System;

public class SSTouchScript : MonoBehaviour
{
    private GameObject bgSoundObject;
    private bool isfirst;

    private float speed = 10;
    private bool isDragble = true;

    
    void Start()
    {
        StartCoroutine(particlePos());
        GameObject.Find("CFX_Firework_Red").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        ConsoliAds.Instance.LogScreen("store scene");
        // With no saved flag the default is true, so a new player still sees the ad;
        // Utils.unlock_removeads clears the flag.
        if (PlayerPrefsX.GetBool("REMOVEAD_LOCKED", true))
        {
            ConsoliAds.Instance.ShowAd(1);
        }
    }

    public void Buy_remove_Ads_ButtonClick()
    {
        // Needs SoomlaTest to have filled its static goods array first; SoomlaFoo treats entry 0
        // as the remove-ads item.
        StoreInventory.BuyItem(SoomlaTest.goods[0].ItemId);
    }
    public void backButton()
    {
        GameObject.Find("mainmenu_play_button").GetComponent<AudioSource>().Play();
        Application.LoadLevel(0);
    }

    
    IEnumerator particlePos()
    {
        yield return new WaitForSeconds(1.6f);

        float randx = UnityEngine.Random.Range(-2.4f, 2.4f);
        float randy = UnityEngine.Random.Range(2.65f, -3.07f);

        GameObject.Find("CFX_Firework_Red").GetComponent<ParticleSystem>().transform.position = new Vector2(randx, randy);
        StartCoroutine(particlePos());
    }
}
