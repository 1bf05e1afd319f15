/*
 * Static helpers shared across scenes. They scale coordinates from a 480 by 800 reference layout
 * to the current screen, tint tk2d sprites from a fixed palette, play a completion effect, and set
 * unlock flags saved through PlayerPrefsX. An item is unlocked by setting its key ending in
 * _LOCKED to false; the store screen, for one, reads such a key back with a default of true.
 */
using UnityEngine;

public class Utils
{

    public static float getX(float valX)
    {
        // The percentage step cancels out, so the result is valX / 480 * Screen.width; for
        // example, 240 on a 1080-pixel-wide screen is 50 percent and returns 540.
        float xDev = (valX / 480) * 100;
        return (xDev / 100) * Screen.width;
    }

    /// <summary>
    /// Same scaling against the 800 reference height; 400 on a 1920-pixel-high screen returns 960.
    /// </summary>
    public static float getY(float valY)
    {
        float yDev = (valY / 800) * 100;
        return (yDev / 100) * Screen.height;
    }


    /// <summary>
    /// Unlike the other helpers, this is an instance method, so calling it needs a Utils object; it
    /// returns true only on the frame Escape goes down.
    /// </summary>
    public bool isBackKeyPressed()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            return true;
        }
        else
        {
            return false;
        }

    }


    /// <summary>
    /// Gives the same result as getX, and percY below likewise matches getY.
    /// </summary>
    public static float percX(float valX)
    {
        float xDev = (valX / 480) * 100;
        return (xDev / 100) * Screen.width;
    }

    public static float percY(float valY)
    {
        float yDev = (valY / 800) * 100;
        return (yDev / 100) * Screen.height;
    }




    /// <summary>
    ///  Utility for applying zoom in and out effects on specified gameobjects
    /// </summary>
    public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
    {
        // The pingPong loop keeps scaling to the target and back again, each leg taking pTime,
        // until the tween is stopped.
        iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX, "y", pScaleValueY, "z", pScaleValueZ, "time", pTime, "loopType", iTween.LoopType.pingPong));
    }


    /// <summary>
    /// Maps colorNum 0 to 14 onto fixed 0 to 255 RGB triples; any other value leaves the sprite's
    /// color unchanged.
    /// </summary>
    public static void setSpriteColor(tk2dSprite sprite, int colorNum)
    {
        if (colorNum == 0)
        {
            changeSpriteColor(sprite, 238, 150, 37);
        }
        else if (colorNum == 1)
        {
            changeSpriteColor(sprite, 125, 143, 57);
        }
        else if (colorNum == 2)
        {
            changeSpriteColor(sprite, 98, 36, 71);
        }
        else if (colorNum == 3)
        {
            changeSpriteColor(sprite, 189, 0, 6);
        }
        else if (colorNum == 4)
        {
            changeSpriteColor(sprite, 212, 41, 35);
        }
        else if (colorNum == 5)
        {
            changeSpriteColor(sprite, 174, 0, 0);
        }
        else if (colorNum == 6)
        {
            changeSpriteColor(sprite, 172, 208, 86);
        }
        else if (colorNum == 7)
        {
            changeSpriteColor(sprite, 125, 187, 70);
        }
        else if (colorNum == 8)
        {
            changeSpriteColor(sprite, 251, 230, 181);
        }
        else if (colorNum == 9)
        {
            changeSpriteColor(sprite, 227, 55, 36);
        }
        else if (colorNum == 10)
        {
            changeSpriteColor(sprite, 235, 170, 45);
        }
        else if (colorNum == 11)
        {
            changeSpriteColor(sprite, 252, 149, 31);
        }
        else if (colorNum == 12)
        {
            changeSpriteColor(sprite, 149, 37, 46);
        }
        else if (colorNum == 13)
        {
            changeSpriteColor(sprite, 255, 244, 134);
        }
        else if (colorNum == 14)
        {
            changeSpriteColor(sprite, 140, 48, 53);
        }
    }
    
    public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
    {
        // Dividing by 255 gives Unity's 0 to 1 range, so 238 becomes about 0.933; the
        // three-argument Color sets alpha to 1, which also makes a faded sprite fully opaque.
        float r = rValue / 255;
        float g = gValue / 255;
        float b = bValue / 255;

        sprite.color = new Color(r, g, b);
    }


    public static void unlocksethoscope()
    {

        // Only the odd-numbered slots 1, 3, 5, 7 and 9 are cleared; mask, cloth and hat follow the
        // same pattern.
        PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED", false);
        PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED", false);
        PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED", false);
        PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED", false);
        PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED", false);

    }

    public static void unlockmask()
    {
        PlayerPrefsX.SetBool("MASK_1_LOCKED", false);
        PlayerPrefsX.SetBool("MASK_3_LOCKED", false);
        PlayerPrefsX.SetBool("MASK_5_LOCKED", false);
        PlayerPrefsX.SetBool("MASK_7_LOCKED", false);
        PlayerPrefsX.SetBool("MASK_9_LOCKED", false);
    }

    public static void unlockcloth()
    {
        PlayerPrefsX.SetBool("CLOTH_1_LOCKED", false);
        PlayerPrefsX.SetBool("CLOTH_3_LOCKED", false);
        PlayerPrefsX.SetBool("CLOTH_5_LOCKED", false);
        PlayerPrefsX.SetBool("CLOTH_7_LOCKED", false);
        PlayerPrefsX.SetBool("CLOTH_9_LOCKED", false);
    }

    public static void unlockhat()
    {
        PlayerPrefsX.SetBool("HAT_1_LOCKED", false);
        PlayerPrefsX.SetBool("HAT_3_LOCKED", false);
        PlayerPrefsX.SetBool("HAT_5_LOCKED", false);
        PlayerPrefsX.SetBool("HAT_7_LOCKED", false);
        PlayerPrefsX.SetBool("HAT_9_LOCKED", false);
    }

    public static void unlockhealer()
    {
        // This stores true rather than false, so the key marks something as owned, not locked;
        // unlockScior writes the same key.
        PlayerPrefsX.SetBool("HEALER", true);

    }


    public static void unlockScior()
    {
        PlayerPrefsX.SetBool("HEALER", true);

    }

    public static void punch()
    {
        Debug.Log("inside the function");
        // A sorting order of 50 draws the particles above renderers with lower orders before they
        // play.
        GameObject.Find("Nuggets").GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("Nuggets").GetComponent<ParticleSystem>().Play();
        GameObject.Find("CompleteSound").GetComponent<AudioSource>().Play();
        // PunchScale jolts GreatJob's scale by 0.3 on x and y and lets it settle back over two
        // seconds.
        iTween.PunchScale(GameObject.Find("GreatJob"), iTween.Hash("x", 0.3f, "y", 0.3f, "time", 2, "easeType", iTween.EaseType.easeInOutBounce));

    }
    public static void indicationhand(float startx, float starty)
    {
    }
    public static void indicationhandend()
    {
    }
     
  
    

    // TO Unlock All
    public static void unlockAll()
    {
        Debug.Log("unlock all purchase ....");
        // Unlock All Usable Items
        unlock_juices();
        unlock_level5();
        unlock_removeads();      

    }




    // Unlock Usable Items - Soomla 
    public static void unlock_juices()
    {
        PlayerPrefsX.SetBool("JUICES_LOCKED", false);
    }


    public static void unlock_characters()
    {
       
    }


    public static void unlock_level5()
    {
        PlayerPrefsX.SetBool("LEVEL5_LOCKED", false);
    }


    public static void unlock_removeads()
    {
        // Clearing this flag stops the store screen from showing its ad on later visits, and the
        // banner is hidden at once.
        PlayerPrefsX.SetBool("REMOVEAD_LOCKED", false);
        ConsoliAds.Instance.HideBanner();
    }


    public static void unlock_flavours()
    {
        PlayerPrefsX.SetBool("FLAVORS_LOCKED", false);
    }

    public static void unlock_adson()
    {
        PlayerPrefsX.SetBool("ADSON_LOCKED", false);
    }

    
    public static void unlock_waffles()
    {
        PlayerPrefsX.SetBool("WAFFLES_LOCKED", false);
    }


}
