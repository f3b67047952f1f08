/*
 * Turns list actions into request objects. SendRequest builds one request of the chosen type per
 * contact and sends it. AcceptInbox picks the request class from each message's text and accepts
 * it. BuildRequest is the only factory, and any type or text it does not recognise throws, which
 * also stops the loop for the remaining items.
 */
using System;
using System.Collections.Generic;

public class RequestManager {
    public static void SendRequest(IEnumerable<Contact> contacts, RequestType requestType) {
        foreach (var contact in contacts) {
            var request = BuildRequest(requestType, contact);
            request.Send();
        }
    }

    public static void AcceptInbox(IEnumerable<Message> messages) {
        foreach (var message in messages) {
            var request = BuildRequest(RequestType.Inbox, null, message);
            request.Accept();
        }
    }

    /// <summary>
    /// Only Lives is built for sending; Keys and None reach the default case and throw. For Inbox
    /// the contact is ignored, and the message text must be a lives or unblock code. For example,
    /// an unblock answer yields an UnblockRequest with a null contact.
    /// </summary>
    private static IRequest BuildRequest(RequestType requestType, Contact contact, Message msg = null) {
        switch (requestType) {
            case RequestType.Lives:
                if (contact == null) throw new Exception("contact == null");
                return new LivesRequest(contact);
            case RequestType.Inbox:
                if (msg == null) throw new Exception("message == null");
                if (msg.Msg == LivesRequest.livesAnswer || msg.Msg == LivesRequest.livesRequest)
                    return new LivesRequest(null, msg);
                if (msg.Msg == UnblockRequest.unblockAnswer || msg.Msg == UnblockRequest.unblockRequest)
                    return new UnblockRequest(null, msg);
                throw new Exception("wrong type! " + msg.Msg);
            default:
                throw new Exception("wrong type: " + requestType);
        }
    }
}

/// <summary>
/// Holds either a contact, for sending, or a message, for accepting; the other field is null.
/// </summary>
internal abstract class Request : IRequest {
    protected readonly Message Msg;
    protected readonly Contact Contact;

    protected Request(Contact contact, Message msg = null) {
        this.Msg = msg;
        this.Contact = contact;
    }
    
    public abstract void Send();
    public abstract void Accept();
}
