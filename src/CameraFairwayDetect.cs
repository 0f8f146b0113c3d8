/*
 * Tests whether anything non-black renders at the screen centre above a given x/z point. Detect
 * moves the camera there at height 5 and arms a flag, OnPostRender reads the pixel after
 * rendering, and the next Update hands the result to the callback.
 */
using UnityEngine;
using System;

public class CameraFairwayDetect : MonoBehaviour
{
    private bool _grab = false;
    private bool _done = false;
    private bool _wasDetected;
    private Action<bool> _detectCallback;

    public void Detect(Vector3 pos, Action<bool> callback)
    {
        _detectCallback = callback;
        transform.position = new Vector3(pos.x, 5f, pos.z);
        _grab = true;
    }

    void Update()
    {
        if(_done)
        {
            if(_detectCallback != null)
            {
                _detectCallback(_wasDetected);
            }
            _done = false;
        }
    }

    void OnPostRender()
    {
        if(_grab)
        {
            Texture2D tex = new Texture2D(2, 2);
            tex.ReadPixels(new Rect((int)(Screen.width * .5f) - 1, (int)(Screen.height * .5f) - 1, 2, 2), 0, 0);

            Color pixel = tex.GetPixel(0, 0);
            Destroy(tex);
            // Only exact black counts as nothing detected.
            _wasDetected = !pixel.Equals(Color.black);

            _grab = false;
            _done = true;
        }
    }
}
