/// <summary>
/// Signature for a handler that receives a Combination and returns nothing.
/// </summary>
public delegate void OnFinishMovingAction(Combination combination);
