/*
 * Sends and fetches social messages for one game and player by HTTP POST to one endpoint. Som
 * reads both ids from an ISomable at construction and runs each request as a coroutine on a
 * spawned SomTasks. Every request carries a SHA-256 hash field. A fetched reply must end in a
 * digest of its body, which is checked before the XML is parsed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Som reads SomGameId and PlayerId once, in its constructor. AdminMessage receives the body and
/// argument of each admin-typed message that a fetch returns.
/// </summary>
public interface ISomable
{
    string SomGameId { get; }
    string PlayerId { get; }

    void Init(string playerId);
    void AdminMessage(string message, int rgument);
    void GetMessages(System.Action<SocialMessaging.SomMessage[]> onSuccess, System.Action<string> onFail);
    void SendMessages(SocialMessaging.SomMessage[] messages, System.Action onSuccess, System.Action<string> onFail);
}

namespace SocialMessaging
{
    /// <summary>
    /// These values match the integer MessageType in the server XML. A fetch treats only 1 as admin
    /// and every other value as social.
    /// </summary>
    public enum MessageType
    {
        Social = 0,
        Admin = 1
    }

    public class Som
    {
        private const string Url = "http://messaging.example/socialmessaging";
        private const string DataKey1 = "<DATA_KEY_1>", DataKey2 = "<DATA_KEY_2>";
        private const string SendAction = "SendMessages", GetAction = "ReceiveMessages";
        
        private const string SomTaskError = "Som:Error:Som Task is null!";
        private const string InvalidSomMessagesError = "Som:Error:Invalid Messages For Sending (check the data)";
        private const string InvalidSomMessagesArrayError = "Som:Error:Messages array is null or empty!";
        private const string DeserializingError = "Som:Error:Couldn't deserialize messages!";
        private const string CastingError = "Som:Error:Couldn't cast to messages!";
        private const string ModifingError = "Som:Error:Message was modified externaly!";

        private readonly string _gameId;
        private readonly string _playerId;
        private readonly ISomable _clientController;
        private readonly SomTasks _somTasks;

        /// <summary>
        /// Each Som creates its own GameObject named SocialMessaging to host the coroutines.
        /// </summary>
        public Som(ISomable controller)
        {
            _clientController = controller;
            _gameId = controller.SomGameId;
            _playerId = controller.PlayerId;
            
            var gameObject = new GameObject("SocialMessaging");
            _somTasks = gameObject.AddComponent<SomTasks>();
        }

        public void GetMessages(System.Action<SomMessage[]> onSuccess, System.Action<string> onFail)
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null, so
            // this reports failure instead of using a destroyed host.
            if (_somTasks == null)
            {
                onFail(SomTaskError);
                return;
            }

            _somTasks.StartTask(GetMessagesRoutine(onSuccess, onFail));
        }

        public void SendMessages(SomMessage[] messages, System.Action onSuccess, System.Action<string> onFail)
        {
            if (_somTasks == null)
            {
                onFail(SomTaskError);
                return;
            }

            // A null or empty batch fails at once with no request; each message's content is
            // checked later, while the form is built.
            if (messages == null || messages.Length == 0)
            {
                onFail(InvalidSomMessagesArrayError);
                return;
            }

            // The form is built before the coroutine starts. Invalid content calls onFail here,
            // and the routine receives null.
            _somTasks.StartTask(SendMessagesRoutine(SendMessagesForm(messages, onFail), onSuccess, onFail));
        }

        /// <summary>
        /// Transport errors and bodies starting with Error go to onFail as text. A digest mismatch
        /// fails with ModifingError. Otherwise the body is parsed as Root XML and the converted
        /// messages go to onSuccess.
        /// </summary>
        private IEnumerator GetMessagesRoutine(System.Action<SomMessage[]> onSuccess, System.Action<string> onFail)
        {
            WWW www = new WWW(Url, GetMessagesForm());
            yield return www;

            if (www.error == null && !IsError(www.text))
            {
                var str = www.text;
                if (!IsModified(str, out str))
                {
                    var xml = new System.Xml.Serialization.XmlSerializer(typeof(SomMessage.InternalMessages));
                    var settings = new System.Xml.XmlReaderSettings
                    {
                        DtdProcessing = System.Xml.DtdProcessing.Ignore,
                        XmlResolver = null
                    };
                    var result = xml.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(str), settings));
                    
                    if (result == null)
                    {
                        onFail(DeserializingError);
                        yield break;
                    }
                        
                        
                    var data = result as SomMessage.InternalMessages;
                    if (data == null)
                    {
                        onFail(CastingError);
                        yield break;
                    }
                        
                    onSuccess(MessagesToSomMessages(data));
                    yield break;
                }
                
                onFail(ModifingError);
                yield break;
            }

            // The transport error is preferred. If the transport succeeded but the body began with
            // Error, the body itself becomes the message.
            onFail(www.error ?? www.text);
        }

        /// <summary>
        /// A null form means SendMessagesForm already reported the failure, so nothing is posted
        /// and neither callback runs again.
        /// </summary>
        private IEnumerator SendMessagesRoutine(WWWForm wwwForm, System.Action onSuccess, System.Action<string> onFail)
        {
            if (wwwForm != null)
            {
                WWW www = new WWW(Url, wwwForm);
                yield return www;

                if (www.error == null && !IsError(www.text))
                {
                    onSuccess();
                }
                else
                {
                    onFail(www.error ?? www.text);
                }
            }
        }

        private bool IsError(string str)
        {
            return str == null || str.StartsWith("Error");
        }

        /// <summary>
        /// The reply's last 64 characters, the hex length SHA256Hash produces, are its digest. For
        /// a body B, the expected digest is SHA256Hash(B + "-" + DataKey2), and true means they
        /// differ.
        /// </summary>
        private bool IsModified(string str, out string result)
        {
            string hash = str.Substring(str.Length - 64, 64);
            result = str.Substring(0, str.Length - 64);
            var rHash = SHA256Hash(result + "-" + DataKey2);
            return rHash != hash;
        }

        private WWWForm GetMessagesForm()
        {
            return HeaderForm(GetAction);
        }

        /// <summary>
        /// Fields are numbered per message: two messages give amount=2, then receiver_0, message_0,
        /// message_arg_0, receiver_1 and so on. An empty Message or ReceiverId calls onFail and
        /// returns null.
        /// </summary>
        private WWWForm SendMessagesForm(SomMessage[] messages, System.Action<string> onFail)
        {
            WWWForm myMessageForm = HeaderForm(SendAction);
            myMessageForm.AddField("amount", messages.Length);
            for (var i = 0; i < messages.Length; i++)
            {
                myMessageForm.AddField("receiver_" + i, messages[i].ReceiverId);
                myMessageForm.AddField("message_" + i, messages[i].Message);
                myMessageForm.AddField("message_arg_" + i, messages[i].MessageArgument);
                
                if (messages[i].Message.Length == 0 || messages[i].ReceiverId.Length == 0)
                {
                    onFail(InvalidSomMessagesError);
                    return null;
                }
            }

            return myMessageForm;
        }

        /// <summary>
        /// The hash is SHA-256 of DataKey1, gameId, action, playerId and DataKey1 joined with
        /// hyphens, so it changes between fetch and send.
        /// </summary>
        private WWWForm HeaderForm(string action)
        {
            WWWForm wwwForm = new WWWForm();
            wwwForm.AddField("gameId", _gameId);
            wwwForm.AddField("action", action);
            wwwForm.AddField("user", _playerId);
            wwwForm.AddField("hash", SHA256Hash(DataKey1 + "-" + _gameId
                                                         + "-" + action + "-" + _playerId + "-" + DataKey1));
            return wwwForm;
        }

        /// <summary>
        /// Encodes the string as UTF-8, hashes it with SHA-256 and writes the 32-byte result as
        /// lowercase two-digit hex, giving 64 characters.
        /// </summary>
        private string SHA256Hash(string str)
        {
            var UE = new System.Text.UTF8Encoding();
            byte[] key = UE.GetBytes(str);

            var hmac = new System.Security.Cryptography.SHA256Managed();
            byte[] hash = hmac.ComputeHash(key);
            string decode = string.Empty;
            foreach (byte b in hash)
                decode += string.Format("{0:x2}", b);
            return decode;
        }

        /// <summary>
        /// Admin entries go straight to the controller and are left out of the result, so onSuccess
        /// sees only social messages, in server order.
        /// </summary>
        private SomMessage[] MessagesToSomMessages(SomMessage.InternalMessages internalMessages)
        {
            var messages = new List<SomMessage>();
            foreach (var internalMessage in internalMessages.MyMessages)
            {
                if (internalMessage.MessageType == (int) MessageType.Admin)
                {
                    var somMessage = MessageToSomMessage(internalMessage);
                    _clientController.AdminMessage(somMessage.Message, somMessage.MessageArgument);
                }
                else
                {
                    messages.Add(MessageToSomMessage(internalMessage));
                }
            }

            return messages.ToArray();
        }

        private SomMessage MessageToSomMessage(SomMessage.InternalMessage internalMessage)
        {
            return new SomMessage(internalMessage.Receiver, internalMessage.MessageBody, internalMessage.MessageArg,
                internalMessage.Sender, internalMessage.Timestamp);
        }
    }
}
