/*
 * Static helpers that turn server XML responses into game objects. Each parser loads the text with
 * external resolution turned off, takes the document's last top-level node as the container, and
 * reads the child elements of each entry by name. Unknown names are ignored and non-numeric values
 * become 0. Malformed XML is caught and mapped to null, and the message and level parsers also
 * report the error. Message texts are reduced by a regex to their leading word.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;

public static class XmlParser
{
    public static SocialAPIMessage[] ParseMessageXML(string xml)
    {
        try
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            // The last top-level node is the root element even when an XML declaration comes
            // first.
            XmlNode data = xmldoc.LastChild;
            if (!data.HasChildNodes)
            {
                return null;
            }
            List<SocialAPIMessage> messeges = new List<SocialAPIMessage>();
            foreach (XmlNode nodes in data.ChildNodes)
            {
                SocialAPIMessage message = new SocialAPIMessage();
                foreach (XmlNode node in nodes.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "sender":
                            message.sender = node.InnerText;
                            break;
                        case "receiver":
                            message.receiver = node.InnerText;
                            break;
                        case "text":
                            message.message = node.InnerText;
                            break;
                        case "timeStamp":
                            message.timeStamp = ConvertStringToInt(node.InnerText);
                            break;
                        case "text_arg":
                            message.messageArg = ConvertStringToInt(node.InnerText);
                            break;
                    }
                }
                messeges.Add(message);
            }
            // Drops messages that have no text or no leading word to extract.
            messeges.RemoveAll(m => m.message == null || ParseMessage(m.message) == null);
            List<SocialAPIMessage> parsedMessages = new List<SocialAPIMessage>();
            try
            {
                for (int i = 0; i < messeges.Count; i++)
                {
                    SocialAPIMessage message = messeges[i];
                    // Handled messages are moved out of messeges, and i-- keeps the index on the
                    // next item. Messages with a negative text_arg stay behind and are never
                    // returned. Example args [2, -1, 3]: two messages are returned.
                    if (message.messageArg < 0)
                    {
                        continue;
                    }
                    message.message = ParseMessage(message.message);
                    messeges.RemoveAt(i);
                    parsedMessages.Add(message);
                    i--;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            return parsedMessages.ToArray();
        }
        catch (XmlException e)
        {
            GAMessageManager.ServerError(e.Message);
            return null;
        }
    }

    public static string ParseMessage(string rawMessage)
    {
        try
        {
            // Group 1 is everything before the last underscore, because \w also matches "_":
            // "gift_abc" gives "gift" and "a_b_c" gives "a_b". Without an underscore group 3 takes
            // the whole leading word, so "coins" gives "coins". "_x" gives an empty match and so
            // null.
            var groups = Regex.Match(rawMessage, @"(^\w*)(?:_((?:\w|\=|\+|\\)*))|(^\w+)").Groups;
            string gift = (groups[1].Success) ? groups[1].Value : groups[3].Value;
            return (gift.Length > 0) ? gift : null;
        }
        catch (Exception e)
        {
            Debug.Log(e);
            return null;
        }
    }

    /// <summary>
    /// A parsed 0 and a failed parse both return 0.
    /// </summary>
    public static int ConvertStringToInt(string s)
    {
        int result;
        bool isNumber = int.TryParse(s, out result);
        if (isNumber)
        {
            return result;
        }
        return 0;
    }

    public static LevelData[] ParseLevelDataXML(string xml, Func<string, bool> callback = null)
    {
        try
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            XmlNode data = xmldoc.LastChild;
            if (!data.HasChildNodes)
            {
                return null;
            }
            int i = 0;
            // One element per container child; any field missing from an entry keeps its default.
            LevelData[] levels = new LevelData[data.ChildNodes.Count];
            foreach (XmlNode nodes in data.ChildNodes)
            {
                foreach (XmlNode node in nodes.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "levelNum":
                            levels[i].lvlNum = ConvertStringToInt(node.InnerText);
                            break;
                        case "levelScore":
                            levels[i].lvlScore = ConvertStringToInt(node.InnerText);
                            break;
                        case "levelStars":
                            levels[i].lvlStars = ConvertStringToInt(node.InnerText);
                            break;
                    }
                }
                ++i;
            }
            return levels;
        }
        catch (XmlException e)
        {
            if (callback != null)
            {
                // The callback receives "Error " plus the parser message, and its return value is
                // ignored.
                callback("Error " + e.Message);
            }
            return null;
        }
    }

    public static UserData ParsePlayerSyncData(string xml)
    {
        try
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            XmlNode data = xmldoc.LastChild;

            if (!data.HasChildNodes)
            {
                return null;
            }
            string playerID = string.Empty;
            // Defaults for absent fields are 50 coins, level 1 and purchased true. Fields from
            // every entry are merged, so later entries override earlier ones, and purchase counts
            // as true only for "1".
            int playerCoins = 50;
            int currLevel = 1;
            bool purchased = true;
            string levelsData = string.Empty;
            foreach (XmlNode nodes in data.ChildNodes)
            {
                foreach (XmlNode node in nodes.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "userId":
                            playerID = node.InnerText;
                            break;
                        case "coins":
                            playerCoins = ConvertStringToInt(node.InnerText);
                            break;
                        case "opLevel":
                            currLevel = ConvertStringToInt(node.InnerText);
                            break;
                        case "levels":
                            levelsData = node.InnerText;
                            break;
                        case "purchase":
                            purchased = node.InnerText == "1";
                            break;
                    }
                }
            }
            return new UserData(playerID, playerCoins, currLevel, purchased, levelsData);
        }
        catch (XmlException)
        {
            return null;
        }
    }

    public static PlayerRankingData[] ParseFriendsPlayerRankingData(string xml)
    {
        try
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            XmlNode data = xmldoc.LastChild;
            List<PlayerRankingData> lst = new List<PlayerRankingData>();
            if (data.HasChildNodes)
            {
                foreach (XmlNode nodes in data.ChildNodes)
                {
                    string socialId = string.Empty;
                    LevelData[] lvlData = null;
                    foreach (XmlNode node in nodes.ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "socialId":
                                socialId = node.InnerText;
                                break;
                            case "levels":
                                lvlData = UserData.GetLevelsDataFromRaw(node.InnerText);
                                break;
                        }
                    }
                    // An entry is added even with no socialId, which then stays empty, or with no
                    // levels, which then stay null.
                    lst.Add(new PlayerRankingData(socialId, lvlData));
                }
                return lst.ToArray();
            }
        }
        catch (XmlException)
        {
            return null;
        }
        // A container with no entries yields null rather than an empty array.
        return null;
    }
}
