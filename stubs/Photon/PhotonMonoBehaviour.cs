// Stand-in for PUN classic's Photon.MonoBehaviour and Photon.PunBehaviour.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return PhotonView.Get(this); } }
    }

    public class PunBehaviour : MonoBehaviour
    {
        public virtual void OnJoinedLobby() { }
    }
}
