/*
 * Handles unblock messages. Send records an outbox request for the contact, and Accept answers an
 * incoming request by sending an unblock answer.
 */
using UnityEngine;

internal class UnblockRequest : Request {
    public UnblockRequest(Contact contact, Message msg = null) : base(contact, msg) {
    }

    public static readonly string unblockRequest    = "UR" + 44;
    public static readonly string unblockAnswer     = "UA" + 44;

    public override void Send() {
        ContactManager.AddOutboxMessage(Contact.ID, unblockRequest);
    }

    public override void Accept() {
        if (Msg.Msg == unblockRequest) {
            // Passes on the request's LevelToUnlock, so the answer refers to the same level.
            SocialAPIHelper.SendMessage(Msg.SenderId, unblockAnswer, Msg.LevelToUnlock);

            GAMessageManager.KeyRequestAccepted(Msg.LevelToUnlock);
        } else if (Msg.Msg == unblockAnswer) {
        } else
            Debug.LogError("wrong message");
    }
}
