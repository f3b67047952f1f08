using System;
using UnityEngine.Events;

/// <summary>
/// scene-set handlers run when a form has finished moving
/// </summary>
[Serializable]
public class OnFinishMoveEvent : UnityEvent
{
}
