// Stand-in for the Facebook SDK (Facebook.Unity): local sign-in, Graph answers from Facebook/users.txt.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Facebook.Unity {
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET }

    public interface IResult {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface IGraphResult : IResult {
        Texture2D Texture { get; }
    }

    public interface ILoginResult : IResult {
    }

    class Result : IGraphResult, ILoginResult {
        public string Error { get; set; }
        public IDictionary<string, object> ResultDictionary { get; } = new Dictionary<string, object>();
        public Texture2D Texture { get; set; }
    }

    public class AccessToken {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
        public string TokenString { get; internal set; }
    }

    public static class FB {
        static Callbacks runner;
        static bool initialized;

        public static bool IsInitialized { get { Runner(); return initialized; } }
        public static bool IsLoggedIn { get { Runner(); return AccessToken.CurrentAccessToken != null; } }

        /// <summary>
        /// In this stub onHideUnity is never called.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
            Runner();
            initialized = true;
            Later(() => onInitComplete());
        }

        /// <summary>
        /// In this stub the permissions are ignored and no dialog shows: the first user line of
        /// Facebook/users.txt is signed in on the next frame. The SDK asks the user instead.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
            string id = Users()[0][0];
            Later(() => {
                AccessToken.CurrentAccessToken = new AccessToken { UserId = id, TokenString = "token-" + id };
                callback(new Result());
            });
        }

        public static void LogOut() {
            Runner();
            AccessToken.CurrentAccessToken = null;
        }

        // Answers "/<me or id>?fields=..." and "/<me or id>/picture?width=..&height=..".
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback) {
            string[] parts = query.Split('?');
            string[] path = parts[0].Trim('/').Split('/');
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in (parts.Length > 1 ? parts[1] : "").Split('&')) {
                string[] kv = pair.Split('=');
                values[kv[0]] = kv.Length > 1 ? kv[1] : "";
            }
            string node = path[0] == "me" && IsLoggedIn ? AccessToken.CurrentAccessToken.UserId : path[0];
            Result result = new Result();
            string[] user = Users().Find(u => u[0] == node);
            if (user == null) {
                result.Error = "Unknown user: " + node;
            } else if (path.Length > 1 && path[1] == "picture") {
                // In this stub a picture request gives a blank texture of the asked size, or 50
                // when a size is missing, instead of the user's downloaded picture.
                result.Texture = new Texture2D(Size(values, "width"), Size(values, "height"));
            } else {
                result.ResultDictionary["id"] = user[0];
                if (values.ContainsKey("fields") && values["fields"].Contains("first_name")) {
                    result.ResultDictionary["first_name"] = user[1];
                }
            }
            Later(() => callback(result));
        }

        static int Size(Dictionary<string, string> values, string key) {
            return values.ContainsKey(key) ? int.Parse(values[key]) : 50;
        }

        static List<string[]> Users() {
            List<string[]> users = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Facebook", "users.txt"))) {
                if (line.Trim().Length > 0) {
                    users.Add(line.Trim().Split(' ', 2));
                }
            }
            return users;
        }

        // The object that runs callbacks; when it is gone (first use, or EngineLoop.Reset) this is a
        // fresh launch: not initialised, not signed in.
        static Callbacks Runner() {
            if (runner == null) {
                initialized = false;
                AccessToken.CurrentAccessToken = null;
                GameObject go = new GameObject("FacebookCallbacks");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Callbacks>();
            }
            return runner;
        }

        static void Later(Action action) {
            Runner().queue.Add(new KeyValuePair<float, Action>(Time.time, action));
        }

        // Runs each queued callback on the first frame after the one it was queued in.
        class Callbacks : MonoBehaviour {
            public readonly List<KeyValuePair<float, Action>> queue = new List<KeyValuePair<float, Action>>();

            void Update() {
                List<KeyValuePair<float, Action>> due = queue.FindAll(e => e.Key < Time.time);
                queue.RemoveAll(e => e.Key < Time.time);
                foreach (KeyValuePair<float, Action> entry in due) {
                    entry.Value();
                }
            }
        }
    }
}
