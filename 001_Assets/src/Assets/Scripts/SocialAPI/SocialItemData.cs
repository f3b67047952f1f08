/// <summary>
/// Pairs a contact with an optional inbox message and a selection flag for one list row.
/// </summary>
public class SocialItemData {
    public Contact contact;
    public Message associatedMessage;

    public bool selected;

    public override string ToString()
    {
        return contact.ToString() + " " + associatedMessage + " " + selected;
    }
}
