/// <summary>
/// Handler signature that takes no arguments and returns nothing.
/// </summary>
public delegate void Callback();
