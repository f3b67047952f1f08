/*
 * Implements the lives exchange. Send asks a contact for a life. Accept either replies to an
 * incoming request with an answer or, for an incoming answer, adds a life. The two codes are the
 * message texts that ContactManager, RequestManager and the list view compare against.
 */
using UnityEngine;

internal class LivesRequest : Request {
    public LivesRequest(Contact contact, Message msg = null) : base(contact, msg) {
    }

    public static readonly string livesRequest  = "LR" + 44;
    public static readonly string livesAnswer   = "LA" + 44;

    public override void Send() {
        if (Contact == null) {
            Debug.LogError("contact is null");
            return;
        }

        // The level argument is 0 because lives carry no level.
        SocialAPIHelper.SendMessage(Contact.ID, livesRequest, 0);
        // Also records the request in the outbox, replacing any earlier identical request to this
        // contact.
        ContactManager.AddOutboxMessage(Contact.ID, livesRequest);
        GAMessageManager.LifeRequested();
    }

    public override void Accept() {
        if (Msg == null) {
            Debug.LogError("message is null!");
            return;
        }

        if (Msg.Msg == livesRequest) {
            SocialAPIHelper.SendMessage(Msg.SenderId, livesAnswer, 0);

            GAMessageManager.LifeRequestAccepted();
        } else if (Msg.Msg == livesAnswer) {
            // Each accepted answer adds exactly one life.
            LivesCounter.PlusLife();
            NotificationsController.DisableMaxLivesNotification();

            GAMessageManager.LifeAccepted();
        } else
            Debug.LogError("wrong message");
    }
}
