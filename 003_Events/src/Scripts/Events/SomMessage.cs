/*
 * Defines the public message value that callers send and receive, and the XML shapes a fetched
 * reply is parsed into: a Root element holding Messages, which holds Message entries. Som converts
 * each InternalMessage to a SomMessage, dropping GameId and MessageType.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SocialMessaging
{
    /// <summary>
    /// A value type, so copies made by assignment or by storing it in arrays are independent. The
    /// sender defaults to "" and the timestamp to 0.
    /// </summary>
    public struct SomMessage
    {
        public string ReceiverId;
        public string SenderId;
        public string Message;
        public int MessageArgument;
        public int Timestamp;

        public SomMessage(string receiver, string message, int argument = 0, string sender = "", int timestamp = 0)
        {
            ReceiverId = receiver;
            SenderId = sender;
            Message = message;
            MessageArgument = argument;
            Timestamp = timestamp;
        }

        [XmlRoot("Root")]
        public class InternalMessages
        {
            /// <summary>
            /// Maps the Messages element to this list, with each child element named Message.
            /// </summary>
            [XmlArray("Messages"), XmlArrayItem("Message")]
            public List<InternalMessage> MyMessages = null;
        }

        public class InternalMessage
        {
            [XmlElement("GameId")]
            public string GameId;
            [XmlElement("Receiver")]
            public string Receiver;
            [XmlElement("Sender")]
            public string Sender;
            [XmlElement("MessageType")]
            public int MessageType;
            [XmlElement("MessageBody")]
            public string MessageBody;
            [XmlElement("MessageArg")]
            public int MessageArg;
            [XmlElement("Timestamp")]
            public int Timestamp;

            public InternalMessage(string gameId, string receiver, string sender, MessageType type, string message, int arg, int time)
            {
                GameId = gameId;
                Receiver = receiver;
                Sender = sender;
                MessageType = (int) type;
                MessageBody = message;
                MessageArg = arg;
                Timestamp = time;
            }

            /// <summary>
            /// Builds an entry from an outgoing SomMessage. Timestamp is not set, so it stays 0.
            /// </summary>
            public InternalMessage(string gameId, string sender, MessageType type, SomMessage somMessage)
            {
                GameId = gameId;
                Receiver = somMessage.ReceiverId;
                Sender = sender;
                MessageType = (int) type;
                MessageBody = somMessage.Message;
                MessageArg = somMessage.MessageArgument;
            }

            /// <summary>
            /// XmlSerializer needs a parameterless constructor to create entries while parsing.
            /// </summary>
            public InternalMessage()
            {
            }
        }
    }
}
