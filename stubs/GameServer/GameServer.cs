// Stand-in for the game's servers (gamesocial.example/social, /servertime and /promo, sync-server.example/sodadatasync,
// messaging.example/socialmessaging, graph.facebook.example/<id>/picture): one HTTP listener on 127.0.0.1, all data in memory, matched on the path only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GameServerStandIn
{
    public sealed class GameServer : IDisposable
    {
        // The keys the client code holds (SocialAPI, SyncScoresManager, SocialMessaging.Som).
        private const string SocialHashKey = "HASH_KEY_PLACEHOLDER", SocialHashKey2 = "HASH_KEY2_PLACEHOLDER";
        private const string SyncHashKey = "HASH_KEY_PLACEHOLDER", SyncHashKey2 = "HASH_KEY2_PLACEHOLDER";
        private const string SyncDataKey = "DATA_KEY_PLACEHOLDER";
        private const string SomDataKey1 = "<DATA_KEY_1>", SomDataKey2 = "<DATA_KEY_2>";
        private const int MaxBody = 1 << 20;
        // graph.facebook.example/<id>/picture (a friend's face): a blank 1x1 PNG for everyone
        private static readonly string Picture = new string('p', 1);
        private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        private sealed class SocialMessage
        {
            public string Sender, Receiver, Text;
            public int Arg, TimeStamp;
        }

        private sealed class SyncUser
        {
            public string DbId, SocialId, Levels = string.Empty;
            public int? Coins, OpLevel;
            public bool Purchased;
        }

        private sealed class SomMessage
        {
            public string GameId, Receiver, Sender, Body;
            public int Type, Arg, TimeStamp;
        }

        private readonly TcpListener _listener;
        private readonly Thread _thread;
        private readonly object _lock = new object();
        private readonly HashSet<TcpClient> _connections = new HashSet<TcpClient>();
        private readonly List<SocialMessage> _socialMessages = new List<SocialMessage>();
        private readonly Dictionary<string, SyncUser> _users = new Dictionary<string, SyncUser>();
        private readonly Dictionary<string, SyncUser> _usersBySocialId = new Dictionary<string, SyncUser>();
        private readonly List<SomMessage> _somMessages = new List<SomMessage>();
        private int _lastTimeStamp;
        private bool _disposed;

        public string Url { get; private set; }
        // gamesocial.example/promo (PromoController): the promos on offer, one a line "name|link|text", from promo.txt
        public string Promos { get; set; } = File.Exists(Path.Combine(AppContext.BaseDirectory, "promo.txt"))
            ? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "promo.txt")) : string.Empty;
        public int Port { get; private set; }

        private GameServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Url = "http://127.0.0.1:" + Port;
            _thread = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
            _thread.Start();
        }

        /// <summary>Starts listening on 127.0.0.1:port (0 = a free port).</summary>
        public static GameServer Start(int port = 0)
        {
            return new GameServer(port);
        }

        /// <summary>Queues an admin message (Som MessageType 1) for a player, as the operators' back office would.</summary>
        public void PostAdminMessage(string gameId, string receiver, string message, int argument)
        {
            lock (_lock)
            {
                _somMessages.Add(new SomMessage { GameId = gameId, Receiver = receiver, Sender = "admin", Type = 1, Body = message, Arg = argument, TimeStamp = NextTimeStamp() });
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed)
                {
                    return;
                }
                _disposed = true;
                _listener.Stop();
                foreach (TcpClient connection in _connections)
                {
                    connection.Close();
                }
            }
            _thread.Join(2000);
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                lock (_lock)
                {
                    if (_disposed)
                    {
                        client.Close();
                        return;
                    }
                    _connections.Add(client);
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        // One connection: HTTP/1.1 requests with Content-Length bodies, kept alive until the client closes.
        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream network = client.GetStream();
                BufferedStream input = new BufferedStream(network);
                while (ServeOne(input, network))
                {
                }
            }
            catch (Exception)
            {
                // A broken or malformed connection ends only itself.
            }
            finally
            {
                lock (_lock)
                {
                    _connections.Remove(client);
                }
                client.Close();
            }
        }

        private bool ServeOne(Stream input, Stream output)
        {
            string requestLine = ReadLine(input);
            if (string.IsNullOrEmpty(requestLine))
            {
                return false;
            }
            string[] parts = requestLine.Split(' ');
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string line = ReadLine(input); !string.IsNullOrEmpty(line); line = ReadLine(input))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            if (Field(headers, "Expect").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                Write(output, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            int length = 0;
            string body = string.Empty;
            bool chunked = Field(headers, "Transfer-Encoding").Length > 0;
            bool tooLarge = int.TryParse(Field(headers, "Content-Length", "0"), out length) && length > MaxBody;
            if (!chunked && !tooLarge && length > 0)
            {
                byte[] buffer = new byte[length];
                input.ReadExactly(buffer, 0, length);
                body = Encoding.UTF8.GetString(buffer);
            }
            int status;
            string answer;
            if (parts.Length != 3 || chunked || tooLarge)
            {
                status = chunked ? 411 : tooLarge ? 413 : 400;
                answer = chunked ? "Error: send a Content-Length" : tooLarge ? "Error: request too large" : "Error: bad request";
            }
            else
            {
                answer = Answer(parts[1], Field(headers, "Content-Type"), body, out status);
            }
            bool keepAlive = status < 400 && parts[parts.Length - 1] == "HTTP/1.1" && !Field(headers, "Connection").Equals("close", StringComparison.OrdinalIgnoreCase);
            bool picture = ReferenceEquals(answer, Picture);
            byte[] bytes = picture ? BlankPng : Encoding.UTF8.GetBytes(answer);
            Write(output, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: " + (picture ? "image/png" : "text/plain; charset=utf-8") + "\r\nContent-Length: " + bytes.Length
                + "\r\nConnection: " + (keepAlive ? "keep-alive" : "close") + "\r\n\r\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
            return keepAlive;
        }

        private string Answer(string target, string type, string body, out int status)
        {
            status = 200;
            try
            {
                // The target may be absolute ("http://host/path?q"); only the path counts.
                Uri uri = new Uri(new Uri("http://127.0.0.1/"), target);
                Dictionary<string, string> form = new Dictionary<string, string>();
                ParseUrlEncoded(uri.Query.TrimStart('?'), form);
                if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                {
                    ParseMultipart(body, type, form);
                }
                else
                {
                    ParseUrlEncoded(body, form);
                }
                string path = uri.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                lock (_lock)
                {
                    switch (path)
                    {
                        case "/social": return Social(form);
                        case "/servertime": return ServerTime(form);
                        case "/sodadatasync": return DataSync(form);
                        case "/socialmessaging": return SocialMessaging(form);
                        case "/promo": return Promos;
                    }
                }
                if (Regex.IsMatch(path, "^/[^/]+/picture$"))
                {
                    return Picture;
                }
                status = 404;
                return "Error: not found: " + path;
            }
            catch (Exception e) when (e is UriFormatException || e is FormatException || e is ArgumentException)
            {
                status = 400;
                return "Error: " + e.Message;
            }
        }

        #region gamesocial.example/social (SocialAPI)

        private string Social(Dictionary<string, string> form)
        {
            switch (Field(form, "action"))
            {
                case "SendMessage":
                {
                    string sender = Field(form, "sender");
                    if (Field(form, "hash") != Sha256(SocialHashKey + "-" + sender + "-" + SocialHashKey2))
                    {
                        return "Hash doesn't match (messages)!";
                    }
                    List<SocialMessage> batch = new List<SocialMessage>();
                    int amount;
                    if (sender.Length == 0 || !int.TryParse(Field(form, "amount"), out amount) || amount < 1)
                    {
                        return "MySQL SendMessage query error!";
                    }
                    for (int i = 0; i < amount; i++)
                    {
                        SocialMessage msg = new SocialMessage { Sender = sender, Receiver = Field(form, "receiver_" + i), Text = Field(form, "message_" + i) };
                        if (msg.Receiver.Length == 0 || msg.Text.Length == 0 || !int.TryParse(Field(form, "message_arg_" + i), out msg.Arg))
                        {
                            return "MySQL SendMessage query error!";
                        }
                        batch.Add(msg);
                    }
                    int time = NextTimeStamp();
                    foreach (SocialMessage msg in batch)
                    {
                        msg.TimeStamp = time;
                    }
                    _socialMessages.AddRange(batch);
                    return "Message was send successfully!";
                }
                case "RecieveMessages":
                {
                    string receiver = Field(form, "receiver");
                    int from;
                    if (receiver.Length == 0 || !int.TryParse(Field(form, "timeStamp", "0"), out from))
                    {
                        return "MySQL RecieveMessages query error!";
                    }
                    StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><messages>");
                    foreach (SocialMessage msg in _socialMessages)
                    {
                        if (msg.Receiver == receiver && msg.TimeStamp >= from)
                        {
                            xml.Append("<message>");
                            Element(xml, "sender", msg.Sender);
                            Element(xml, "receiver", msg.Receiver);
                            Element(xml, "text", msg.Text);
                            Element(xml, "timeStamp", msg.TimeStamp.ToString());
                            Element(xml, "text_arg", msg.Arg.ToString());
                            xml.Append("</message>");
                        }
                    }
                    return xml.Append("</messages>").ToString();
                }
                default:
                    return "Unknown action (messages)!";
            }
        }

        #endregion

        #region gamesocial.example/servertime (ServerTime)

        private string ServerTime(Dictionary<string, string> form)
        {
            // The client posts time=now and reads an integer (0 = no internet).
            return Field(form, "time") == "now" ? Now().ToString() : "0";
        }

        #endregion

        #region sync-server.example/sodadatasync (SyncScoresManager)

        private string DataSync(Dictionary<string, string> form)
        {
            string action = Field(form, "action");
            string userId = Field(form, "userID");
            if (action != "RetrieveData" && action != "UpdateData" && action != "GetFriendsData")
            {
                return "Error: unknown action '" + action + "'";
            }
            if (Field(form, "hash") != Sha256(SyncHashKey + "-" + userId + "-" + action + "-" + SyncHashKey2))
            {
                return "Error: hash doesn't match";
            }
            if (action == "GetFriendsData")
            {
                return FriendsData(form);
            }
            if (userId.Length == 0)
            {
                return "Error: no userID";
            }
            SyncUser user;
            if (!_users.TryGetValue(userId, out user))
            {
                user = new SyncUser { DbId = (_users.Count + 1).ToString() };
                _users.Add(userId, user);
            }
            return action == "RetrieveData" ? RetrieveData(user) : UpdateData(user, form);
        }

        private static string RetrieveData(SyncUser user)
        {
            // Fields never saved are left out: the client then uses its defaults (coins 50, opLevel 1).
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><data><user>");
            Element(xml, "userId", user.DbId);
            if (user.Coins.HasValue)
            {
                Element(xml, "coins", user.Coins.Value.ToString());
            }
            if (user.OpLevel.HasValue)
            {
                Element(xml, "opLevel", user.OpLevel.Value.ToString());
            }
            Element(xml, "levels", user.Levels);
            Element(xml, "purchase", user.Purchased ? "1" : "0");
            string body = xml.Append("</user></data>").ToString();
            return body + Sha256(body + "-" + SyncDataKey);
        }

        private string UpdateData(SyncUser user, Dictionary<string, string> form)
        {
            int coins = 0, opLevel = 0;
            string coinsText = Field(form, "coins", null), levels = Field(form, "levels", null);
            string opLevelText = Field(form, "opLevel", null), socialId = Field(form, "socialId");
            if (coinsText != null)
            {
                if (!int.TryParse(coinsText, out coins) || coins < 0)
                {
                    return "Error: bad coins";
                }
                if (Field(form, "dataHash") != Sha256(SyncDataKey + "-" + coinsText))
                {
                    return "Error: data hash doesn't match";
                }
            }
            if (levels != null && !ValidLevels(levels))
            {
                return "Error: bad levels";
            }
            if (opLevelText != null && (!int.TryParse(opLevelText, out opLevel) || opLevel < 1))
            {
                return "Error: bad opLevel";
            }
            if (coinsText != null)
            {
                user.Coins = coins;
            }
            if (Field(form, "purchase") == "1")
            {
                user.Purchased = true;
            }
            if (levels != null)
            {
                user.Levels = levels;
            }
            if (opLevelText != null)
            {
                user.OpLevel = opLevel;
            }
            if (socialId.Length > 0 && socialId != user.SocialId)
            {
                if (user.SocialId != null)
                {
                    _usersBySocialId.Remove(user.SocialId);
                }
                SyncUser previous;
                if (_usersBySocialId.TryGetValue(socialId, out previous))
                {
                    previous.SocialId = null;
                }
                user.SocialId = socialId;
                _usersBySocialId[socialId] = user;
            }
            return "Data was send successfully!";
        }

        private string FriendsData(Dictionary<string, string> form)
        {
            int amount;
            if (!int.TryParse(Field(form, "amount"), out amount) || amount < 1)
            {
                return "Error: bad amount";
            }
            HashSet<string> seen = new HashSet<string>();
            int found = 0;
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><friends>");
            for (int i = 0; i < amount; i++)
            {
                string socialId = Field(form, "friend_" + i);
                if (socialId.Length == 0)
                {
                    return "Error: friend_" + i + " missing";
                }
                SyncUser friend;
                if (seen.Add(socialId) && _usersBySocialId.TryGetValue(socialId, out friend))
                {
                    found++;
                    xml.Append("<friend>");
                    Element(xml, "socialId", socialId);
                    Element(xml, "levels", friend.Levels);
                    xml.Append("</friend>");
                }
            }
            // None of them plays: answered as an error text, which the client skips (an empty root would crash its parser).
            return found == 0 ? "Error: no data for these friends" : xml.Append("</friends>").ToString();
        }

        private static bool ValidLevels(string raw)
        {
            foreach (string part in raw.Split('|'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                string[] fields = part.Split(';');
                int n;
                if (fields.Length != 3 || !int.TryParse(fields[0], out n) || n < 1 || !int.TryParse(fields[1], out n) || !int.TryParse(fields[2], out n))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region messaging.example/socialmessaging (SocialMessaging.Som)

        private string SocialMessaging(Dictionary<string, string> form)
        {
            string gameId = Field(form, "gameId"), action = Field(form, "action"), user = Field(form, "user");
            if (Field(form, "hash") != Sha256(SomDataKey1 + "-" + gameId + "-" + action + "-" + user + "-" + SomDataKey1))
            {
                return "Error: hash doesn't match";
            }
            if (gameId.Length == 0 || user.Length == 0)
            {
                return "Error: gameId and user are required";
            }
            switch (action)
            {
                case "SendMessages":
                {
                    int amount;
                    if (!int.TryParse(Field(form, "amount"), out amount) || amount < 1)
                    {
                        return "Error: bad amount";
                    }
                    List<SomMessage> batch = new List<SomMessage>();
                    for (int i = 0; i < amount; i++)
                    {
                        SomMessage msg = new SomMessage { GameId = gameId, Sender = user, Receiver = Field(form, "receiver_" + i), Body = Field(form, "message_" + i) };
                        if (msg.Receiver.Length == 0 || msg.Body.Length == 0 || !int.TryParse(Field(form, "message_arg_" + i), out msg.Arg))
                        {
                            return "Error: bad message " + i;
                        }
                        batch.Add(msg);
                    }
                    int time = NextTimeStamp();
                    foreach (SomMessage msg in batch)
                    {
                        msg.TimeStamp = time;
                    }
                    _somMessages.AddRange(batch);
                    return "Sent " + amount + " message(s)";
                }
                case "ReceiveMessages":
                {
                    // Delivered messages are taken off the server (the request carries no "since" mark).
                    StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Root><Messages>");
                    foreach (SomMessage msg in _somMessages)
                    {
                        if (msg.GameId == gameId && msg.Receiver == user)
                        {
                            xml.Append("<Message>");
                            Element(xml, "GameId", msg.GameId);
                            Element(xml, "Receiver", msg.Receiver);
                            Element(xml, "Sender", msg.Sender);
                            Element(xml, "MessageType", msg.Type.ToString());
                            Element(xml, "MessageBody", msg.Body);
                            Element(xml, "MessageArg", msg.Arg.ToString());
                            Element(xml, "Timestamp", msg.TimeStamp.ToString());
                            xml.Append("</Message>");
                        }
                    }
                    _somMessages.RemoveAll(m => m.GameId == gameId && m.Receiver == user);
                    string body = xml.Append("</Messages></Root>").ToString();
                    return body + Sha256(body + "-" + SomDataKey2);
                }
                default:
                    return "Error: unknown action '" + action + "'";
            }
        }

        #endregion

        #region helpers

        private static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // Message times are seconds, but strictly increasing, so a client asking for "last seen + 1" misses nothing.
        private int NextTimeStamp()
        {
            _lastTimeStamp = Math.Max(Now(), _lastTimeStamp + 1);
            return _lastTimeStamp;
        }

        private static string Sha256(string text)
        {
            return Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
        }

        private static void Element(StringBuilder xml, string name, string value)
        {
            xml.Append('<').Append(name).Append('>').Append(SecurityElement.Escape(value ?? string.Empty)).Append("</").Append(name).Append('>');
        }

        private static string Field(Dictionary<string, string> form, string name, string fallback = "")
        {
            string value;
            return form.TryGetValue(name, out value) ? value : fallback;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0; b = stream.ReadByte())
            {
                if (b == '\n')
                {
                    return line.ToString().TrimEnd('\r');
                }
                if (line.Length > 16384)
                {
                    throw new IOException("Header line too long");
                }
                line.Append((char)b);
            }
            return line.Length > 0 ? line.ToString() : null;
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void ParseUrlEncoded(string text, Dictionary<string, string> form)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                form[name] = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
        }

        private static void ParseMultipart(string body, string contentType, Dictionary<string, string> form)
        {
            int at = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
            {
                return;
            }
            string boundary = "--" + contentType.Substring(at + 9).Split(';')[0].Trim('"', ' ');
            foreach (string part in body.Split(boundary))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                Match name = split < 0 ? Match.Empty : Regex.Match(part.Substring(0, split), "[;\\s]name=\"?([^\";\r\n]*)", RegexOptions.IgnoreCase);
                if (!name.Success)
                {
                    continue;
                }
                string value = part.Substring(split + 4);
                form[name.Groups[1].Value] = value.EndsWith("\r\n", StringComparison.Ordinal) ? value.Substring(0, value.Length - 2) : value;
            }
        }

        #endregion
    }
}
