using System;

/// <summary>
/// what GuiManager and the forms need of any frame (old sprite forms and uGUI forms alike)
/// </summary>
public interface IFrameEssential
{
    bool HasFocus { get; }

    void Init();

    Frame Show(Action action);

    Frame Hide(Action action);

    void OnBackButton();

    void SetFocus(bool focus);

    void SetBackForm(object bf);

    bool GetIsActive();
}
