// Stand-in for the Facebook Graph API behind FB.API: answers "me", "<id>", "me/friends", "me/permissions" and
// POST "me/feed" with JSON computed from the stand-in's users file (see facebook-users.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Facebook;
using Facebook.MiniJSON;
using UnityEngine;

namespace PluginStandIns
{
    internal class StandInGraph
    {
        readonly Dictionary<string, object> _me;
        readonly List<Dictionary<string, object>> _friends = new List<Dictionary<string, object>>();
        int _posts;

        StandInGraph(Dictionary<string, object> root)
        {
            _me = (Dictionary<string, object>)root["me"];
            object friends;
            if (root.TryGetValue("friends", out friends) && friends is List<object>)
            {
                foreach (var f in (List<object>)friends)
                {
                    _friends.Add((Dictionary<string, object>)f);
                }
            }
            if (Str(_me, "id").Length == 0)
            {
                throw new InvalidDataException("\"me\" has no id");
            }
        }

        internal string MeId
        {
            get { return Str(_me, "id"); }
        }

        internal static StandInGraph Load(string path)
        {
            var root = Json.Deserialize(File.ReadAllText(path)) as Dictionary<string, object>;
            if (root == null || !(root.ContainsKey("me")))
            {
                throw new InvalidDataException(path + " is not a users file");
            }
            return new StandInGraph(root);
        }

        internal static Dictionary<string, string> ReadForm(WWWForm form)
        {
            return ParseQuery(Encoding.UTF8.GetString(form.data ?? new byte[0]));
        }

        internal string Answer(string query, HttpMethod method, Dictionary<string, string> form, List<string> permissions, out string error)
        {
            error = null;
            int q = query.IndexOf('?');
            // Only the first path segment names a node, so a versioned query such as v2.0/me fails
            // here with #803, while the Graph API accepts a version prefix.
            string path = (q < 0 ? query : query.Substring(0, q)).Trim('/');
            var args = ParseQuery(q < 0 ? string.Empty : query.Substring(q + 1));
            string fields;
            if (!args.TryGetValue("fields", out fields))
            {
                fields = "id,name";
            }
            string[] parts = path.Split('/');
            var node = parts[0] == "me" ? _me : Find(parts[0]);
            if (node == null)
            {
                error = "(#803) Some of the aliases you requested do not exist: " + parts[0];
                return null;
            }
            string edge = parts.Length > 1 ? parts[1] : string.Empty;
            if (method == HttpMethod.POST)
            {
                if (edge != "feed" || node != _me)
                {
                    error = "(#100) Unsupported post request.";
                    return null;
                }
                if (!permissions.Contains("publish_actions"))
                {
                    error = "(#200) The user hasn't authorized the application to perform this action";
                    return null;
                }
                // Post ids count from 1 within each graph, and SignIn loads a new graph every
                // time, so ids repeat across sign-ins, unlike real post ids.
                _posts++;
                return Json.Serialize(new Dictionary<string, object> { { "id", MeId + "_" + _posts } });
            }
            switch (edge)
            {
                case "":
                    return Json.Serialize(Fields(node, fields, out error));
                case "friends":
                    if (node != _me)
                    {
                        break;
                    }
                    var data = new List<object>();
                    foreach (var f in _friends)
                    {
                        data.Add(Fields(f, fields, out error));
                        if (error != null)
                        {
                            return null;
                        }
                    }
                    // Every friend in the file is listed, all in one page with no paging cursors,
                    // and total_count equals the length of that list. The Graph API lists only
                    // friends who use the app and counts all friends in total_count.
                    return Json.Serialize(new Dictionary<string, object>
                    {
                        { "data", data },
                        { "summary", new Dictionary<string, object> { { "total_count", _friends.Count } } }
                    });
                case "permissions":
                    if (node != _me)
                    {
                        break;
                    }
                    // Every permission held is reported as granted, and none is ever declined.
                    var granted = new List<object>();
                    foreach (var p in permissions)
                    {
                        granted.Add(new Dictionary<string, object> { { "permission", p }, { "status", "granted" } });
                    }
                    return Json.Serialize(new Dictionary<string, object> { { "data", granted } });
            }
            error = "(#100) Unsupported get request: " + path;
            return null;
        }

        Dictionary<string, object> Find(string id)
        {
            if (id == MeId)
            {
                return _me;
            }
            foreach (var f in _friends)
            {
                if (Str(f, "id") == id)
                {
                    return f;
                }
            }
            return null;
        }

        Dictionary<string, object> Fields(Dictionary<string, object> person, string fields, out string error)
        {
            error = null;
            var result = new Dictionary<string, object>();
            foreach (var raw in fields.Split(','))
            {
                string field = raw.Trim();
                switch (field)
                {
                    case "":
                        break;
                    case "id":
                    case "first_name":
                    case "last_name":
                        result[field] = Str(person, field);
                        break;
                    case "name":
                        result[field] = (Str(person, "first_name") + " " + Str(person, "last_name")).Trim();
                        break;
                    case "installed":
                        // The Graph API sends "installed" only for people who use the app.
                        object installed;
                        if (person == _me || person.TryGetValue("installed", out installed) && installed is bool && (bool)installed)
                        {
                            result[field] = true;
                        }
                        break;
                    case "picture":
                        // The URL is on a reserved example domain, so it loads no image, and
                        // is_silhouette is always false.
                        result[field] = new Dictionary<string, object>
                        {
                            {
                                "data", new Dictionary<string, object>
                                {
                                    { "url", "http://graph.facebook.example/" + Str(person, "id") + "/picture" },
                                    { "is_silhouette", false }
                                }
                            }
                        };
                        break;
                    default:
                        error = "(#100) Tried accessing nonexisting field (" + field + ")";
                        return null;
                }
            }
            return result;
        }

        static string Str(Dictionary<string, object> d, string key)
        {
            object v;
            return d.TryGetValue(key, out v) && v != null ? v.ToString() : string.Empty;
        }

        static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in query.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }
    }
}
