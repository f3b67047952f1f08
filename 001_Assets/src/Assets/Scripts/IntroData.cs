/*
 * Holds one tutorial intro step: its type, a message split by TextSplicer, a mask of cells and a
 * pointer cell. The mask and pointer are stored relative to the field's view and shifted by
 * field.ViewStart each time they are read. The helper position is fixed at construction from the
 * screen ratio and either a preset choice or custom vectors. GetHelperPosition falls back to
 * DefaultHelperPosition while that position is still zero.
 */
using UnityEngine;

public class IntroData
{
    private readonly Vector3 helperPosition = Vector3.zero;
    private readonly GamePosition _pointerTopLeftPos = GamePosition.Empty;
    public GamePosition[] mask;
    public IntroType introType;
    public string message;
    public bool pointerIsHorizontal;

    public IntroData
        (
            IntroType introType,
            string message,
            GamePosition pointerTopLeft,
            bool pointerIsHorizontal = true,
            GamePosition[] mask = null,
            HelperPosition helperPositionEnum = HelperPosition.Top,
            Vector3 arbitraryHelperPosition = default(Vector3),
            Vector3 arbitraryHelperPositionQ5 = default(Vector3)
        )
    {

        this.mask = mask;
        this.introType = introType;
        this.message = TextSplicer.SpliceFixed(message, 19);

        // define helperPosition
        var useQFive = Interface.CurrScreenRatio == ScreenRatio.R1x1;
        var offsetX = useQFive ? -14 : -22;

        // A zero arbitraryHelperPosition means none was given, so the enum picks a preset. On a
        // 1x1 screen both X and Y take the alternate values. Any enum value other than the three
        // handled leaves helperPosition at zero.
        if (arbitraryHelperPosition == default(Vector3))
        {//calculate it
            if(helperPositionEnum == HelperPosition.Top)
                helperPosition = new Vector3(offsetX, useQFive ? 33.3f : 27f);
            else if (helperPositionEnum == HelperPosition.Bottom)
                helperPosition = new Vector3(offsetX, useQFive ? -19 : -31);
            else if (helperPositionEnum == HelperPosition.Center)
                helperPosition = new Vector3(offsetX, useQFive ? 5.7f : -4.6f);
        }
        else
        {//use custom Q5 for R1x1 and custom Q_normal for others
            // On a 1x1 screen the Q5 vector is used even when it was left at zero, which
            // GetHelperPosition then replaces with DefaultHelperPosition.
            helperPosition = useQFive ? arbitraryHelperPositionQ5 : arbitraryHelperPosition;
        }

        this._pointerTopLeftPos = pointerTopLeft;
        this.pointerIsHorizontal = pointerIsHorizontal;
    }

    /// <summary>
    /// Leaves mask and message null and the helper at zero, so GetMask returns null and
    /// GetHelperPosition returns the default.
    /// </summary>
    public IntroData()
    {
    }

    private static readonly Vector3 DefaultHelperPosition = new Vector3(-26, 31, 0);

    public virtual GamePosition[] GetMask(GameField field)
    {
        if (this.mask == null)
            return null;
        var absoluteMask = new GamePosition[this.mask.Length];
        // The stored mask stays relative. Each call returns a new array in which every entry is
        // offset by ViewStart.
        this.mask.CopyTo(absoluteMask, 0);
        for (var i = 0; i < this.mask.Length; i++)
        {
            absoluteMask[i] = this.mask[i] + field.ViewStart;
        }
        return absoluteMask;
    }

    public GamePosition GetPointerPosition(GameField field)
    {
        // Offsets the pointer by field.ViewStart, in the same way GetMask offsets the mask.
        return this._pointerTopLeftPos + field.ViewStart;
    }

    public Vector3 GetHelperPosition()
    {
        if (this.helperPosition != Vector3.zero)
            return this.helperPosition;
        return DefaultHelperPosition;
    }
}
