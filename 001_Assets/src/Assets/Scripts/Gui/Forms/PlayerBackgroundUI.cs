/// <summary>
/// the backdrop behind the in-game HUD: a plain form that never takes the focus (optional in the scene)
/// </summary>
public class PlayerBackgroundUI : FormUI
{
    /// <summary>
    /// Constant false; no state or scene setup can make this backdrop focusable.
    /// </summary>
    public override bool Focusable
    {
        get { return false; }
    }
}
