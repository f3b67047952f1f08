using UnityEngine;

/// <summary>
/// positions of level parts
/// </summary>
public static class UP
{
    public static Vector3 Zero
    {
        get { return Vector3.zero; }
    }
}
