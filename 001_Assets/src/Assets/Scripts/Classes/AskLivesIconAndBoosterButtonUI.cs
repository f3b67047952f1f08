/*
 * Shows at most one social-network icon on a frame. Child images are picked up by name while the
 * frame initialises its children. UpdateIcon stores the chosen social type and switches each found
 * icon on only when it matches that type.
 */
using UnityEngine;
using UnityEngine.UI;

public class AskLivesIconFrameUI : FrameUI
{
    private Image _fbIcon;
    private Image _bbmIcon;
    private SocialTypeEnum _socialType;

    /// <summary>
    /// Each matched child caches its Image and at once reapplies the stored type, so an icon found
    /// after the type was set still shows the right state.
    /// </summary>
    public override void ChildEventInit(GameObject child)
    {
        switch (child.name)
                {
                    case "FBicon":
                        _fbIcon = child.GetComponent<Image>();
                            UpdateIcon(SocialTypeEnum.Refresh);
                        break;
                    case "BBMicon":
                        _bbmIcon = child.GetComponent<Image>();
                            UpdateIcon(SocialTypeEnum.Refresh);
                        break;
                }
    }

    public void UpdateIcon(SocialTypeEnum socialType = SocialTypeEnum.Refresh)
    {
        // No leaves the icons and the stored type untouched, and Refresh reapplies the stored type
        // without changing it.
        if (socialType == SocialTypeEnum.No)
        {
            return;
        }
        
        if (socialType != SocialTypeEnum.Refresh)
        {
            _socialType = socialType;
        }
        if (_fbIcon)
        {
            _fbIcon.gameObject.SetActive(_socialType == SocialTypeEnum.FB);
        }
        if (_bbmIcon)
        {
            _bbmIcon.gameObject.SetActive(_socialType == SocialTypeEnum.BBM);
        }
    }
}

public class BoosterButtonUI : FrameUI
{
}
