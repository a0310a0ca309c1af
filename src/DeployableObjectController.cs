using UnityEngine;

/// <summary>
/// On every placement preview, beside the DeployableObject_Object that moves it in front of the
/// player and says whether it fits. A building piece snaps to a building collider that
/// WeaponController has revealed for it (FoundationSide, FoundationWallBox or PanelSideBox of a
/// placed piece): while the preview touches one, it is placed where that collider is.
/// </summary>
public class DeployableObjectController : MonoBehaviour
{
    private DeployableObject_Object follower;

    private Transform snapTarget;

    private void Awake()
    {
        follower = GetComponent<DeployableObject_Object>();
    }

    private void OnTriggerEnter(Collider _collider)
    {
        if (_collider.tag == "BuildingWood" && _collider.enabled && (_collider.name == "FoundationSide" || _collider.name == "FoundationWallBox" || _collider.name == "PanelSideBox"))
        {
            snapTarget = _collider.transform;
        }
    }

    private void OnTriggerExit(Collider _collider)
    {
        if (snapTarget != null && _collider.transform == snapTarget)
        {
            snapTarget = null;
        }
    }

    public bool TryDeploy()
    {
        return follower.TryDeploy();
    }

    public Vector3 GetLastSnappedPos()
    {
        if (snapTarget != null)
        {
            return snapTarget.position;
        }
        return follower.lastSnappedPosition;
    }

    public Quaternion GetLastSnappedRotation()
    {
        if (snapTarget != null)
        {
            return snapTarget.rotation;
        }
        return follower.lastSnappedRotation;
    }
}
