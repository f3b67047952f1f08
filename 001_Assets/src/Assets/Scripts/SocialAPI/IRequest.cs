// A social request (lives, unlock): sent to a contact, or accepted from the inbox.
public interface IRequest
{
    void Send();
    void Accept();
}
