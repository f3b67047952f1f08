/*
 * Holds the name, score text and image for one friend.
 */
using UnityEngine.UI;

public class FriendItemUI
{
    public Text Name;
    public Text Score;
    public Image Image;
}
