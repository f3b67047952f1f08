/*
 * Sets the camera viewport in Start from the current screen-ratio category. The wide ratios get a
 * full-width rect whose height is the width-to-height ratio. 4:3 and 1:1 get a fixed 0.7 viewport,
 * a fixed camera position and a fixed orthographic size. Every other ratio gets a full-height rect
 * narrowed by the inverse ratio.
 */
using UnityEngine;

public class GameLogicCameraSetter : MonoBehaviour
{
     private const float Eps = 0.0001f;

    public static float ScaleHeight
    {
        get
        {
            // This is width divided by height, so 1920x1080 gives about 1.78.
            return ((float) Screen.width)/Screen.height;
        }
    }

    public static bool Is1x1
    {
        get
        {
            // This is true for 4:3 as well as 1:1.
            return Interface.CurrScreenRatio == ScreenRatio.R1x1 || Interface.CurrScreenRatio == ScreenRatio.R4x3;
        }
    }

    void Start()
    {
        var scale = ScaleHeight;
        var rect = new Rect();

        switch (Interface.CurrScreenRatio)
        {
            case ScreenRatio.R5x3:
            case ScreenRatio.R16x9:
            case ScreenRatio.R3x2:
            case ScreenRatio.R16x10:
                    rect = GetComponent<Camera>().rect;
                    rect.width = 1f;
                    // With 1920x1080, the scale is about 1.78, so the height is 1.78 and y is
                    // about -0.39, which centres the rect vertically.
                    rect.height = scale;
                    rect.x = .0f;
                    rect.y = (1f - scale)/2f;
                    GetComponent<Camera>().rect = rect;
                break;
            case ScreenRatio.R4x3:
                rect = GetComponent<Camera>().rect;
                rect.width = 1f;
                rect.height = .7f;
                rect.x = 0.0f;
                rect.y = 0.17f;

                // 4:3 and 1:1 share this z of -100 and the orthographic size; they differ only in
                // the viewport width and x.
                GetComponent<Camera>().transform.position = new Vector3(0f, 0f, -100f);

                GetComponent<Camera>().rect = rect;
                GetComponent<Camera>().orthographicSize = 45.10431f;
                break;
            case ScreenRatio.R1x1:
                rect = GetComponent<Camera>().rect;
                rect.width = 0.7f;
                rect.height = .7f;
                rect.x = .17f;
                rect.y = .17f;

                GetComponent<Camera>().transform.position=new Vector3(0f,0f,-100f);

                GetComponent<Camera>().rect = rect;
                GetComponent<Camera>().orthographicSize = 45.10431f;
                break;
            default:
                // At 768x1024, the scale is 0.75, so the width is about 1.33 and x is about -0.17,
                // which centres the rect horizontally.
                float scaleWidth = 1f / scale;
                rect = GetComponent<Camera>().rect;
                rect.width = scaleWidth;
                rect.height = 1f;
                rect.x = (1f - scaleWidth) / 2f;
                rect.y = .0f;
                GetComponent<Camera>().rect = rect;
                break;
        }
    }
}
