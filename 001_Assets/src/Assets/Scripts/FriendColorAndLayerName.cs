/*
 * Shared constants: highlight colors for friend and own entries, plus layer name strings.
 */
using UnityEngine;

public struct FriendColor
{
    public static readonly Color Friend = new Color(1f, 157 / 255f, 1f, 1f);
    public static readonly Color Self = new Color(104 / 255f, 183 / 255f, 1f, 1f);
}

public struct LayerName
{
    public static string GameLogic = "GameLogic";
    public static string Spawners = "Spawners";
}
