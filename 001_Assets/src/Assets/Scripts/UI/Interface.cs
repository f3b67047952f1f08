/*
 * Picks the closest preset aspect ratio to the current screen and derives per-preset camera sizes,
 * camera positions and scroll limits from it. GetRatio finds the nearest preset to height divided
 * by width and records the leftover gap in a shared static field. GetProcessedSize reads that gap
 * right after, so the two must run in that order. The Interfaces table is built when the class is
 * first used, and its camera sizes come from the screen size at that moment.
 */
using System.Collections.Generic;
using UnityEngine;

public struct InterfaceSettings
{
    public float CameraSize;
    public ScreenRatio ScreenRatio;

    public InterfaceSettings(ScreenRatio screenRatio)
    {
        // The camera size is computed from the live screen dimensions at construction time, not
        // stored as a constant.
        CameraSize = Interface.GetCameraSize(screenRatio);
        ScreenRatio = screenRatio;
    }
}

public static class Interface
{
    public static ScreenRatio CurrScreenRatio;

    /// <summary>
    /// GetInterfaceSettings indexes this array by the enum's integer value, so entry order must
    /// match the ScreenRatio numbering.
    /// </summary>
    public static InterfaceSettings[] Interfaces =
    {
        new InterfaceSettings(ScreenRatio.R5x3),
        new InterfaceSettings(ScreenRatio.R16x9),
        new InterfaceSettings(ScreenRatio.R1x1),
        new InterfaceSettings(ScreenRatio.R3x2),
        new InterfaceSettings(ScreenRatio.R4x3),
        new InterfaceSettings(ScreenRatio.R16x10)
    };

    /// <summary>
    /// Absolute gap between the screen's ratio and its nearest preset, written by each GetRatio
    /// call and read by GetProcessedSize.
    /// </summary>
    private static float _ratioDifference;

    public static float GetFloatRatio(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R5x3:
                return (float)5 / 3;
            case ScreenRatio.R16x9:
                return (float)16 / 9;
            case ScreenRatio.R1x1:
                return (float)1 / 1;
            case ScreenRatio.R3x2:
                return (float)3 / 2;
            case ScreenRatio.R4x3:
                return (float)4 / 3;
            case ScreenRatio.R16x10:
                return (float)16 / 10;
            default:
                return (float)5 / 3;
        }
    }

    /// <summary>
    /// Each preset's base size is rescaled for the actual screen by GetProcessedSize.
    /// </summary>
    public static float GetCameraSize(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R5x3:
                return GetProcessedSize(69.7f);
            case ScreenRatio.R16x9:
                return GetProcessedSize(71.83f);
            case ScreenRatio.R1x1:
                return GetProcessedSize(41.9f);
            case ScreenRatio.R3x2:
                return GetProcessedSize(60f);
            case ScreenRatio.R4x3:
                return GetProcessedSize(56f);
            case ScreenRatio.R16x10:
                return GetProcessedSize(66.9f);
            default:
                return GetProcessedSize(69.7f);
        }
    }

    public static float GetSpawnersCameraSize(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R5x3:
                return GetProcessedSize(74.65f, true);
            case ScreenRatio.R16x9:
                return GetProcessedSize(80.0f, true);
            case ScreenRatio.R1x1:
                // The 1x1 and 4x3 presets return fixed sizes that skip screen scaling and the
                // ratio-gap adjustment.
                return 64f;
            case ScreenRatio.R3x2:
                return GetProcessedSize(67.2f, true);
            case ScreenRatio.R4x3:
                return 65f;
            case ScreenRatio.R16x10:
                return GetProcessedSize(71.8f, true);
            default:
                return GetProcessedSize(69.7f, true);
        }
    }

    private static float GetProcessedSize(float size, bool spawnerSize = false)
    {
        float currRatio = (float)Screen.height / Screen.width;
        float screenRatioFactor = GetFloatRatio(GetRatio(currRatio));
        float proccesedSize = size;

        // Both branches multiply by the smaller ratio over the larger, so the result never exceeds
        // the input size. Example: a 1080x2160 screen gives 2.0, nearest preset 16x9 (1.7778, gap
        // 0.2222); 71.83 becomes 1.7778 × 71.83 / 2.0 ≈ 63.85.
        if (_ratioDifference < 0f || currRatio < screenRatioFactor)
            proccesedSize = currRatio * size / screenRatioFactor;
        else
            proccesedSize = screenRatioFactor * size / currRatio;

        // Spawner sizes also subtract the ratio gap; in the example above, 80 scales to about
        // 71.11 and drops to about 70.89.
        return spawnerSize
                ? proccesedSize - _ratioDifference
                : proccesedSize;
    }

    public static Vector3 GetSpawnersCameraPosition(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R4x3:
                return new Vector3(0f, -1.94f, -100f);
            case ScreenRatio.R1x1:
                return new Vector3(-2.5f, -1.94f, -100f);
            default:
                return new Vector3(0f, 0f, -100f);
        }
    }

    public static ScreenRatio GetRatio(float ratio)
    {
        var floatRatios = new Dictionary<ScreenRatio, float>()
        {
            {ScreenRatio.R16x10, 1.6f},
            {ScreenRatio.R16x9, 1.7777778f},
            {ScreenRatio.R1x1, 1f},
            {ScreenRatio.R3x2, 1.5f},
            {ScreenRatio.R4x3, 1.3333334f},
            {ScreenRatio.R5x3, 1.6666666f}
        };

        // R16x10 is kept only if no preset comes within 10 of the input, as when a zero screen
        // width makes the ratio infinite.
        var result = ScreenRatio.R16x10;
        var tempMin = 10.0f;

        foreach (var screenRatio in floatRatios)
        {
            float difference = Mathf.Abs(screenRatio.Value - ratio);

            // Strict less-than keeps the earlier-enumerated preset when two are equally close.
            if (difference < tempMin)
            {
                tempMin = difference;
                result = screenRatio.Key;
            }
        }

        _ratioDifference = tempMin;
        return result;
    }

    public static void InitInterfaceSettings()
    {
        float currRatio = (float)Screen.height / Screen.width;
        // Stores the nearest preset for later GetInterfaceSettings calls; this also refreshes the
        // shared ratio gap.
        CurrScreenRatio = GetRatio(currRatio);
    }

    public static InterfaceSettings GetInterfaceSettings()
    {
        return Interfaces[(int)CurrScreenRatio];
    }

    /// <summary>
    /// Fixed per-preset values; the default differs from the 5x3 value, unlike most methods here,
    /// where the default matches 5x3.
    /// </summary>
    public static float GetBotLimit(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R5x3:
                return -36f;
            case ScreenRatio.R16x9:
                return -39f;
            case ScreenRatio.R1x1:
                return -6.8f;
            case ScreenRatio.R3x2:
                return -25f;
            case ScreenRatio.R4x3:
                return -21f;
            case ScreenRatio.R16x10:
                return -37f;
            default:
                return -34.8f;
        }
    }

    public static float GetTopLimit(ScreenRatio screenRatio)
    {
        switch (screenRatio)
        {
            case ScreenRatio.R5x3:
                return -1260f;
            case ScreenRatio.R16x9:
                return -1258f;
            case ScreenRatio.R1x1:
                return -1288f;
            case ScreenRatio.R4x3:
                return -1260f;
            case ScreenRatio.R3x2:
                return -1270f;
            case ScreenRatio.R16x10:
                return -1258f;
            default:
                return -1260f;
        }
    }
}
