using UnityEngine;

/// <summary>
/// Hides its own object as soon as the scene starts.
/// </summary>
public class PointerInisible : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		gameObject.SetActive(false);
		
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
