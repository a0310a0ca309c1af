using UnityEngine;

/// <summary>
/// On a building piece's placement preview: which hidden building colliders of the pieces already
/// placed WeaponController shows while it is held, so the preview can snap to them.
/// </summary>
public class Deployable_BuildingComponent : MonoBehaviour {
    public bool SnapToWallColliders;        // FoundationWallBox
    public bool SnapToPanelSides;           // PanelSideBox
    public bool SnapToFoundationColliders;  // FoundationSide
    public bool SnapToPanel;                // none shown
}
