// Stand-in for Photon PUN (Photon.Pun, Photon.Realtime): one local room inside this process, no server.
using System;
using System.Collections.Generic;
using System.Reflection;
using Photon.Realtime;
using UnityEngine;

namespace Photon.Pun {
    public enum RpcTarget { All }

    [AttributeUsage(AttributeTargets.Method)]
    public class PunRPC : Attribute { }

    public class PhotonView : MonoBehaviour {
        public int ViewID;
        Player owner;

        // A view with no owner set belongs to the local player.
        public Player Owner {
            get { return owner ?? PhotonNetwork.LocalPlayer; }
            set { owner = value; }
        }

        public bool IsMine { get { return Owner.ActorNumber == PhotonNetwork.LocalPlayer.ActorNumber; } }

        // Sent to all: it arrives on this device as any RPC does.
        public void RPC(string methodName, RpcTarget target, params object[] parameters) {
            PhotonNetwork.ReceiveRPC(ViewID, methodName, parameters);
        }
    }

    public static class PhotonNetwork {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly List<GameObject> instantiated = new List<GameObject>();
        static int lastViewID = 1000;

        public static Player LocalPlayer { get; } = new Player(1);
        public static AuthenticationValues AuthValues;

        public static string NickName {
            get { return LocalPlayer.NickName; }
            set { LocalPlayer.NickName = value; }
        }

        public static void RegisterPrefab(string path, GameObject prefab) {
            prefabs[path] = prefab;
        }

        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group = 0) {
            return ReceiveInstantiate(LocalPlayer, prefabName, position, rotation);
        }

        // A player's Instantiate as it shows on this device: a copy of the prefab owned by that player.
        // The host calls it with the other player for what the other device instantiates.
        public static GameObject ReceiveInstantiate(Player owner, string prefabName, Vector3 position, Quaternion rotation) {
            GameObject go = UnityEngine.Object.Instantiate(prefabs[prefabName], position, rotation);
            go.SetActive(true);
            PhotonView view = go.GetComponent<PhotonView>();
            view.ViewID = ++lastViewID;
            view.Owner = owner;
            instantiated.Add(go);
            return go;
        }

        // An RPC as it arrives on this device, from this one or (through the host) from the other:
        // the [PunRPC] method runs on every copy of the view (same ViewID) here. False when there is none.
        public static bool ReceiveRPC(int viewID, string methodName, params object[] parameters) {
            bool found = false;
            foreach (GameObject go in new List<GameObject>(EngineLoop.AllObjects)) {
                PhotonView view = go.GetComponent<PhotonView>();
                if (view == null || view.ViewID != viewID) {
                    continue;
                }
                foreach (MonoBehaviour component in go.GetComponents<MonoBehaviour>()) {
                    MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method != null && method.IsDefined(typeof(PunRPC), true)) {
                        method.Invoke(component, parameters);
                        found = true;
                    }
                }
            }
            return found;
        }

        public static void LeaveRoom(bool becomeInactive = true) {
        }

        public static void DestroyAll() {
            foreach (GameObject go in instantiated) {
                if (go != null) {
                    UnityEngine.Object.Destroy(go);
                }
            }
            instantiated.Clear();
        }
    }
}

namespace Photon.Realtime {
    public class Player {
        public int ActorNumber { get; }
        public string NickName = "";

        public Player(int actorNumber) {
            ActorNumber = actorNumber;
        }
    }

    public enum CustomAuthenticationType { Facebook }

    public class AuthenticationValues {
        public CustomAuthenticationType AuthType;
        public string UserId;

        // One local room: no server checks the sign-in token.
        public void AddAuthParameter(string key, string value) {
        }
    }
}

// src/ names this namespace only in a using line; a namespace with no type does not reach the assembly.
namespace ExitGames.Client.Photon {
    static class NamespaceMarker { }
}
