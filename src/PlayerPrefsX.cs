/*
 * Stores booleans in PlayerPrefs as the ints 1 and 0. Any other stored int, or a missing key read
 * without a default, comes back as false.
 */
using UnityEngine;

public class PlayerPrefsX {

 public static void SetBool(string name, bool booleanValue) {
     PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
 }
 
 public static bool GetBool(string name) {
     return PlayerPrefs.GetInt(name) == 1;
 }
 
 public static bool GetBool(string name, bool defaultValue) {
    if(PlayerPrefs.HasKey(name)) {
         return GetBool(name);
    }
    return defaultValue; 
 }
 
}
