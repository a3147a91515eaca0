/*
 * A component whose Start and Update do nothing.
 */
using UnityEngine;

public class TakeScreenshotScript : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
