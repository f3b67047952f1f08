/*
 * Models a Facebook friend whose ID, name, install flag and user name round-trip through
 * SimpleSerializable as a four-string array; ImageUrl is not part of that array, and two friends
 * compare equal by ID alone.
 */
using UnityEngine;
using System;


public class FacebookFriend : SimpleSerializable
{
    public string ID { get; set; }
    public string Name { get; set; }
    public bool Installed { get; set; }
    public string UserName { get; set; }
    public string ImageUrl { get; set; }

    public override string ToString()
    {
        return String.Format("Name: {0} ID: {1} Installed: {2}, Username: {3}",
                             Name, ID, Installed, UserName);
    }

    public override bool Equals(object obj)
    {
        FacebookFriend friendToCompare = (FacebookFriend)obj;
        if (friendToCompare == null)
            return false;
        if (friendToCompare.ID == this.ID)
            return true;
        return false;
    }

    /// <summary>
    /// Reads the array in GetAllDataInStrings order, where index 2 is the flag. ID, Name and
    /// UserName are set before the flag is parsed, so a false result still leaves them changed.
    /// </summary>
    protected override bool ParseDataStrings(string[] data)
    {
        ID = data[0];
        Name = data[1];
        UserName = data[3];
        bool instlld;
        // TryParse accepts the "True"/"False" text that Installed.ToString() writes.
        if (bool.TryParse(data[2], out instlld))
            Installed = instlld;
        else
            return false;
        return true;
    }

    protected override string[] GetAllDataInStrings()
    {
        return new string[] { ID, Name, Installed.ToString(), UserName };
    }
}
