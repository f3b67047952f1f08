/*
 * Defines a named social item with an ID, and a Contact that adds an image URL and an optional
 * message; contacts compare equal by ID.
 */
using System;
using UnityEngine;


public interface ISocialItem
{
    string Name { get; set; }
    string ID { get; set; }
}

public class Contact : ISocialItem
{
    public string message;
    public string ImageUrl;

    public Contact(string name, string id, string url, string message = "")
    {
        this.Name = name;
        this.ID = id;
        ImageUrl = url;
        this.message = message;
    }

    public string Name { get; set; }

    public string ID { get; set; }

    public override string ToString()
    {
        // The fourth placeholder always gets an empty string, so the LevelsInfo line prints with
        // nothing after it.
        return String.Format("name: {0}, ID: {1}, message: {2}\nLevelsInfo:\n{3}",
                             Name, ID, message, string.Empty);
    }

    public override bool Equals(object obj)
    {
        // A null argument casts to null and gives false; only ID is compared, never Name or
        // message.
        Contact contactToCompare = (Contact)obj;
        if (contactToCompare == null)
            return false;
        if (contactToCompare.ID == this.ID)
            return true;
        return false;
    }
}
