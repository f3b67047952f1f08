/*
 * Holds one social message, with its sender, target, text code, level argument and server
 * timestamp. It converts to and from a six-string array for SimpleSerializable, and to a Contact
 * for display. ID is an alias of SenderId.
 */
using System;
using UnityEngine;

[Serializable]
public class Message : SimpleSerializable, ISocialItem
{
    public Message()
    {
    }

    public string Name { get; set; }
    public string ID { get { return SenderId; } set { SenderId = value; } }
    public string SenderId;
    public string TargetId;
    public string Msg;
    public int LevelToUnlock;
    public int TimeStamp;

    public Contact ToContact()
    {
        // The third Contact argument is passed as an empty string.
        return new Contact(Name, SenderId, string.Empty, Msg);
    }

    public override string ToString()
    {
        return string.Format("sender: {0}; receiver: {1}; message: {2}; arg: {3}; time: {4}", SenderId, TargetId, Msg,
            LevelToUnlock, TimeStamp);
    }

    /// <summary>
    /// Matches on TargetId, not SenderId, because outbox entries are identified by their recipient.
    /// </summary>
    public bool EqualsToOutbox(string targetId, string message)
    {
        return TargetId == targetId && Msg == message;
    }

    /// <summary>
    /// Reads fields in the same order GetAllDataInStrings writes them: name, sender, target, text,
    /// level, time. It needs at least six entries or indexing throws. If either number fails to
    /// parse, it returns false with the earlier fields already set.
    /// </summary>
    protected override bool ParseDataStrings(string[] data)
    {
        Name = data[0];
        SenderId = data[1];
        TargetId = data[2];
        Msg = data[3];
        int arg;
        if (int.TryParse(data[4], out arg))
            LevelToUnlock = arg;
        else
            return false;
        if (int.TryParse(data[5], out arg))
            TimeStamp = arg;
        else
            return false;
        return true;
    }

    protected override string[] GetAllDataInStrings()
    {
        // ToString("G") writes plain integers that int.TryParse reads back unchanged.
        return new[]
        {
            Name,
            SenderId,
            TargetId,
            Msg,
            LevelToUnlock.ToString("G"),
            TimeStamp.ToString("G")
        };
    }
}
