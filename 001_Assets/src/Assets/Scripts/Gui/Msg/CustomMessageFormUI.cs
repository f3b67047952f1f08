/*
 * A message form whose OK action comes from a subclass and whose display is gated by a victory
 * count and a platform check supplied by the subclass.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public abstract class CustomMessageFormUI : MessageFormUI
{
    protected abstract Action OkActionInternal { get; }

    protected abstract bool CheckShowWP8();

    protected abstract bool CheckShowBB10();

    protected abstract bool CheckShowIOS();

    protected abstract bool CheckShowAndroid();

    protected override Action OkAction
    {
        get
        {
            return OkActionInternal;
        }
    }

    public void TryShow()
    {
        if (CheckIfReadyToShow())
        {
            Show();
        }
    }

    public virtual bool CheckIfReadyToShow(int numOfVictories = -1)
    {
        bool result = false;
        // The default of -1 skips the count test, so 5 returns false without asking, while 10 or
        // more asks CheckShowAndroid; a true result also resets the victory count.
        if (numOfVictories == -1 || numOfVictories >= 10)
        {
            result = CheckShowAndroid();
        }
        if (result)
            GuiManager.ResetVictories();
        return result;
    }
}
