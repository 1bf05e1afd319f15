/*
 * Each frame, eases the tk2dCamera zoom toward targetOrtho while GameManager reports zooming, and
 * back to 1 otherwise.
 */
using UnityEngine;

public class Zoom : MonoBehaviour
{
    public float zoomSpeed = 1;
    public float targetOrtho = 2f;
    /*Target zoom level*/
    public float smoothSpeed = 2.0f; /*How quickly it zooms in/out*/
    public float minOrtho = 1.0f; /*Minimum zoom*/
    public float maxOrtho = 20.0f; /*Maximum zoom*/
   
    void Start()
    {
    }
    void Update()
    {
        if (GameManager.Instance.isZoom)
        {
            if (gameObject.GetComponent<tk2dCamera>().ZoomFactor!= targetOrtho)
            {
                // MoveTowards moves at most smoothSpeed per second and never overshoots; at 2 per
                // second, going from 1 to 2 takes half a second, after which the inequality check
                // stops further writes.
                gameObject.GetComponent<tk2dCamera>().ZoomFactor = Mathf.MoveTowards(gameObject.GetComponent<tk2dCamera>().ZoomFactor, targetOrtho, smoothSpeed * Time.deltaTime);
            }
        }
        else if (gameObject.GetComponent<tk2dCamera>().ZoomFactor != 1.0f)
        {
            gameObject.GetComponent<tk2dCamera>().ZoomFactor = Mathf.MoveTowards(gameObject.GetComponent<tk2dCamera>().ZoomFactor, 1.0f, smoothSpeed * Time.deltaTime);

        }
    }
}
