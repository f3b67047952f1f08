// Stand-in for the public DebugConsole snippet (an on-screen log): DebugConsole.Log writes to the console log.
using UnityEngine;

public class DebugConsole : MonoBehaviour
{
    public static void Log(string message)
    {
        Debug.Log("[DebugConsole] " + message);
    }
}
