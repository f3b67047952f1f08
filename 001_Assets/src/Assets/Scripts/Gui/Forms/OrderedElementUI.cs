using UnityEngine;

/// <summary>
/// an element of a form's ordered row (WinFormUI keeps four; nothing reads them)
/// </summary>
public class OrderedElementUI : MonoBehaviour
{
}
