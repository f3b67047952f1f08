/*
 * Defines the request kinds and the row view of the social list. Rows are recycled:
 * UpdateView(index) binds a row to SocialData[index] and sets its text and icon from the attached
 * message's code. With no message, it shows only the name and an icon chosen by the static
 * RequestType. Tapping copies the button's checked state into the bound SocialItemData, so
 * selection lives in the data and survives rebinding, and UpdateView restores it. SocialData and
 * RequestType are static and shared by all rows.
 */
using System;
using UnityEngine;

/// <summary>
/// RequestManager builds outgoing requests only for Lives and uses Inbox for accepting; the other
/// values throw there.
/// </summary>
public enum RequestType
{
    Lives   = 0,
    Keys    = 1,
    Inbox   = 2,
    None    = 3
}

public class SocialScrollItem : Button, IViewUpdate
{
    /// <summary>
    /// Names longer than this are cut to this many characters and followed by "...".
    /// </summary>
    private const int maxNameLength = 21;

    public static SocialItemData[] SocialData;
    [SerializeField] private TextMesh textMesh;
    [SerializeField] private SpriteRenderer messageImage;
    private SocialItemData itemData;

    [SerializeField] private UnityEngine.Sprite img_envelope, img_heart, img_key;
    private Vector3 imageInitScale = Vector3.zero;

    public static RequestType RequestType;

    private void Awake()
    {
        base.Awake();

        // Captured once so that each rebind can restore the icon's original scale.
        imageInitScale = messageImage.transform.localScale;

        checkTapMargin = true;

        // A tap stores the button's new checked state in the bound data.
        ClickAction = ButtonPressed;
    }

    private void ButtonPressed(Button btn)
    {
        Selected = btn.Checked;
    }

    /// <summary>
    /// Valid only after UpdateView has bound itemData.
    /// </summary>
    public bool Selected
    {
        get { return itemData.selected; }
        set { itemData.selected = value; }
    }

    public void Redraw()
    {

    }

    public void UpdateView(int index)
    {
        // Valid indices are 0 to Length-1. An out-of-range index logs an error and leaves the
        // previous binding in place.
        if (index < 0 || index > SocialData.Length - 1)
        {
            Debug.LogError("index is out of range: " + index + ", SocialItems.Length: " + SocialData.Length);
            return;
        }

        itemData = SocialData[index];

        var contact = itemData.contact;
        var message = itemData.associatedMessage;

        // For example, a 25-character name becomes its first 21 characters plus "...", 24 in all.
        var nameWithADots = contact.Name.Length > maxNameLength
            ? contact.Name.Substring(0, maxNameLength) + "..."
            : contact.Name;

        // Reset first because the previous binding may have shrunk the icon to 0.9.
        messageImage.transform.localScale = imageInitScale;

        // The checks are independent ifs. A text matching none of them leaves the previous text
        // and sprite in place.
        if (message != null)
        {
            if (message.Msg == LivesRequest.livesRequest)
            {
                textMesh.text = nameWithADots + " asks\nyou to send a life!";
                messageImage.sprite = img_envelope;
                messageImage.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
            }
            if (message.Msg == UnblockRequest.unblockRequest)
            {
                textMesh.text = "Help " + nameWithADots + "\nto unlock next episode!";
                messageImage.sprite = img_envelope;
                messageImage.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
            }
            if (message.Msg == LivesRequest.livesAnswer)
            {
                textMesh.text = nameWithADots + "\ngave you a life!";
                messageImage.sprite = img_heart;
            }
            if (message.Msg == UnblockRequest.unblockAnswer)
            {
                textMesh.text = nameWithADots + " helped\nyou to unlock\nthe next level!";
                messageImage.sprite = img_key;
            }
        }
        else
        {
            textMesh.text = nameWithADots;
            // Lives shows a heart; every other RequestType shows a key.
            messageImage.sprite = RequestType == RequestType.Lives ? img_heart : img_key;
            messageImage.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
        }

        // Syncs the button with the stored selection after rebinding.
        Checked = Selected;
    }

    public override string ToString()
    {
        return itemData.contact.ToString();
    }
}
