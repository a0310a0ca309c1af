// Stand-in for PUN classic's PhotonView: a networked object's id, owner and instantiation data, and RPCs by name.
using System.Reflection;
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour
{
    public int viewID;
    public object[] instantiationData;

    // Null for an object of the scene, which the master client controls.
    public PhotonPlayer owner { get; internal set; }
    public bool isMine { get { return owner == null ? PhotonNetwork.isMasterClient : owner == PhotonNetwork.player; } }

    public static PhotonView Get(Component component)
    {
        return component.GetComponent<PhotonView>();
    }

    public static PhotonView Find(int viewID)
    {
        foreach (UnityEngine.MonoBehaviour behaviour in EngineLoop.ActiveBehaviours())
        {
            PhotonView view = behaviour as PhotonView;
            if (view != null && view.viewID == viewID) return view;
        }
        return null;
    }

    // Every other client is outside this process, so only the local client's share of the targets runs here.
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (PhotonNetwork.room == null) { Debug.LogWarning("PhotonView: RPC " + methodName + " outside a room."); return; }
        if (target == PhotonTargets.Others || (target == PhotonTargets.MasterClient && !PhotonNetwork.isMasterClient)) return;
        Execute(methodName, parameters);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        if (PhotonNetwork.room != null && targetPlayer == PhotonNetwork.player) Execute(methodName, parameters);
    }

    // Calls the [PunRPC] methods of that name on this object's behaviours, adding the message info (from the sender, this
    // client by default) where the last parameter takes it.
    internal void Execute(string methodName, object[] parameters, PhotonPlayer sender = null)
    {
        bool found = false;
        foreach (UnityEngine.MonoBehaviour behaviour in GetComponents<UnityEngine.MonoBehaviour>())
        {
            for (System.Type type = behaviour.GetType(); type != typeof(UnityEngine.MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName || !method.IsDefined(typeof(PunRPC), false)) continue;
                    ParameterInfo[] wanted = method.GetParameters();
                    object[] args = parameters;
                    if (wanted.Length > 0 && wanted[wanted.Length - 1].ParameterType == typeof(PhotonMessageInfo))
                    {
                        args = new object[parameters.Length + 1];
                        parameters.CopyTo(args, 0);
                        args[parameters.Length] = new PhotonMessageInfo(sender ?? PhotonNetwork.player);
                    }
                    if (args.Length != wanted.Length) continue;
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
                    found = true;
                }
            }
        }
        if (!found) Debug.LogWarning("PhotonView " + viewID + " has no [PunRPC] method " + methodName + " taking " + parameters.Length + " values.");
    }
}
