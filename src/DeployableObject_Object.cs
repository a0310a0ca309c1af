/*
 * Drives a placement preview that each frame is put a fixed distance ahead of the player, snapped
 * to a quarter-unit grid and to the nearest 90 degrees of the player's rotation, then lifted until
 * its bottom corners clear the ground. Placeability is held in isPlacable and shown by tinting the
 * preview's own renderer, or else its enabled child renderers, red or green. Ordinary previews
 * learn it from trigger enter and exit events counted in blockingColliders. Previews flagged
 * MustBeInWater skip those events and get it from their height in LateUpdate. Callers ask
 * TryDeploy and can read lastSnappedPosition and lastSnappedRotation.
 */
using UnityEngine;

public class DeployableObject_Object : MonoBehaviour
{
    private Transform _transform;

    private Transform playerTransform;

    public float DistanceFromPlayer;

    /// <summary>
    /// Divides the upper half-height when the top corners are built: 1 keeps the full box and 2
    /// puts the top at half the upper extent. It must not be zero, since the division would then
    /// give infinite corners.
    /// </summary>
    public float TopBoundMultiplier;

    public bool isPlacable = true;

    private Vector3 v3FrontTopLeft;

    private Vector3 v3FrontTopRight;

    private Vector3 v3FrontBottomLeft;

    private Vector3 v3FrontBottomRight;

    private Vector3 v3BackTopLeft;

    private Vector3 v3BackTopRight;

    private Vector3 v3BackBottomLeft;

    private Vector3 v3BackBottomRight;

    public Vector3 lastSnappedPosition;

    public Quaternion lastSnappedRotation;

    public bool MustBeInWater;

    /// <summary>
    /// Counts overlapping trigger colliders that passed the ignore filter; placeability returns
    /// only when this falls back to zero.
    /// </summary>
    private int blockingColliders;

    private void Start()
    {
        _transform = base.transform;
        // Requires a GameObject tagged Player to exist when Start runs; otherwise FindWithTag
        // returns null and reading its transform throws.
        playerTransform = GameObject.FindWithTag("Player").transform;
    }

    private void OnTriggerEnter(Collider _collider)
    {
        // Colliders with the listed names or tags never block. MustBeInWater previews ignore
        // triggers entirely because LateUpdate decides their placeability from height.
        if (!MustBeInWater && _collider.name != "PlayerHitCollider" && _collider.name != "WorldFloor" && _collider.name != "PlayerTagController" && _collider.name != "Landscape" && _collider.name != "FoundationWallBox" && _collider.tag != "BuildingFoundation" && _collider.name != "Landscape" && _collider.name != "FoundationWallBox" && _collider.tag != "BuildingWood")
        {
            blockingColliders++;
            isPlacable = false;
            // A renderer on the root takes the tint alone; children are tinted only when the root
            // has none, and disabled child renderers keep their colour.
            if (GetComponent<Renderer>() != null)
            {
                GetComponent<Renderer>().material.color = Color.red;
                return;
            }
            for (int i = 0; i < _transform.childCount; i++)
            {
                Renderer childRenderer = base.transform.GetChild(i).GetComponent<Renderer>();
                if (childRenderer != null && childRenderer.enabled)
                {
                    base.transform.GetChild(i).GetComponent<Renderer>().material.color = Color.red;
                }
            }
        }
    }

    private void OnTriggerExit(Collider _collider)
    {
        // This uses the same filter as OnTriggerEnter; the preview is placeable again once it has
        // left every blocking collider it entered.
        if (!MustBeInWater && _collider.name != "PlayerHitCollider" && _collider.name != "WorldFloor" && _collider.name != "PlayerTagController" && _collider.name != "Landscape" && _collider.name != "FoundationWallBox" && _collider.tag != "BuildingFoundation" && _collider.name != "Landscape" && _collider.name != "FoundationWallBox" && _collider.tag != "BuildingWood" && --blockingColliders <= 0)
        {
            // The clamp keeps the count from going negative. Example: entering two blocking rocks
            // gives 2, the first exit gives 1 and the preview stays red, and the second exit gives
            // 0 and turns it green.
            blockingColliders = 0;
            isPlacable = true;
            if (GetComponent<Renderer>() != null)
            {
                GetComponent<Renderer>().material.color = Color.green;
            }
            else
            {
                for (int i = 0; i < _transform.childCount; i++)
                {
                    Renderer childRenderer = base.transform.GetChild(i).GetComponent<Renderer>();
                    if (childRenderer != null && childRenderer.enabled)
                    {
                        base.transform.GetChild(i).GetComponent<Renderer>().material.color = Color.green;
                    }
                }
            }
            // Stores the pose at which the preview became free again.
            lastSnappedPosition = _transform.position;
            lastSnappedRotation = _transform.rotation;
        }
    }

    public bool TryDeploy()
    {
        // Only reports the flag that the trigger events and LateUpdate maintain; it performs no
        // check of its own and changes nothing.
        if (!isPlacable)
        {
            return false;
        }
        return true;
    }

    private void LateUpdate()
    {
        // Each Euler angle is rounded to the nearest multiple of 90. A yaw of 130 gives 130/90 =
        // 1.44, which rounds to 1 and becomes 90, while 140 gives 1.56, which rounds to 2 and
        // becomes 180.
        Vector3 eulerAngles = playerTransform.eulerAngles;
        eulerAngles.x = Mathf.Round(eulerAngles.x / 90f) * 90f;
        eulerAngles.y = Mathf.Round(eulerAngles.y / 90f) * 90f;
        eulerAngles.z = Mathf.Round(eulerAngles.z / 90f) * 90f;
        _transform.eulerAngles = eulerAngles;
        _transform.position = new Vector3(_transform.position.x, SampleAnyHeight(_transform.position), _transform.position.z);
        // Places the preview DistanceFromPlayer along the player's forward direction and keeps
        // that point as the unsnapped position.
        Vector3 unsnappedPosition = (_transform.position = playerTransform.position + playerTransform.forward * DistanceFromPlayer);
        // Rounds each axis to the nearest quarter unit: x = 3.37 gives 13.48, which rounds to 13
        // and divides back to 3.25.
        float x = Mathf.Round(unsnappedPosition.x * 4f) / 4f;
        float y = Mathf.Round(unsnappedPosition.y * 4f) / 4f;
        float z = Mathf.Round(unsnappedPosition.z * 4f) / 4f;
        // For MustBeInWater previews, an unsnapped height below 255.89 pins y to 255.79 and marks
        // the preview placeable, and any other height marks it unplaceable. Other previews keep
        // whatever the trigger events last set.
        if (MustBeInWater && unsnappedPosition.y < 255.89f)
        {
            y = 255.79f;
            isPlacable = true;
            if (GetComponent<Renderer>() != null)
            {
                GetComponent<Renderer>().material.color = Color.green;
            }
            else
            {
                for (int i = 0; i < _transform.childCount; i++)
                {
                    Renderer childRenderer = base.transform.GetChild(i).GetComponent<Renderer>();
                    if (childRenderer != null && childRenderer.enabled)
                    {
                        base.transform.GetChild(i).GetComponent<Renderer>().material.color = Color.green;
                    }
                }
            }
        }
        else if (MustBeInWater)
        {
            isPlacable = false;
            if (GetComponent<Renderer>() != null)
            {
                GetComponent<Renderer>().material.color = Color.red;
            }
            else
            {
                for (int j = 0; j < _transform.childCount; j++)
                {
                    Renderer childRenderer = base.transform.GetChild(j).GetComponent<Renderer>();
                    if (childRenderer != null && childRenderer.enabled)
                    {
                        base.transform.GetChild(j).GetComponent<Renderer>().material.color = Color.red;
                    }
                }
            }
        }
        // The snapped position must be applied before CalcPositons, which reads the transform to
        // place the corners. After that, CheckTopFacesAboveFloor can only raise y, in 0.25 steps.
        _transform.position = new Vector3(x, y, z);
        CalcPositons();
        CheckTopFacesAboveFloor();
        DrawBox();
        // Records the final pose every frame after any lift, so callers see the raised position
        // rather than the snapped one.
        lastSnappedPosition = _transform.position;
        lastSnappedRotation = _transform.rotation;
    }

    private void CalcPositons()
    {
        // Corners are built in mesh-local space from the MeshFilter's bounds and turned into world
        // space with TransformPoint, so they follow the current position, rotation and scale. A
        // MeshFilter on this object is required.
        Bounds bounds = GetComponent<MeshFilter>().mesh.bounds;
        Vector3 center = bounds.center;
        Vector3 extents = bounds.extents;
        v3FrontTopLeft = new Vector3(center.x - extents.x, center.y + extents.y / TopBoundMultiplier, center.z - extents.z);
        v3FrontTopRight = new Vector3(center.x + extents.x, center.y + extents.y / TopBoundMultiplier, center.z - extents.z);
        v3FrontBottomLeft = new Vector3(center.x - extents.x, center.y - extents.y, center.z - extents.z);
        v3FrontBottomRight = new Vector3(center.x + extents.x, center.y - extents.y, center.z - extents.z);
        v3BackTopLeft = new Vector3(center.x - extents.x, center.y + extents.y / TopBoundMultiplier, center.z + extents.z);
        v3BackTopRight = new Vector3(center.x + extents.x, center.y + extents.y / TopBoundMultiplier, center.z + extents.z);
        v3BackBottomLeft = new Vector3(center.x - extents.x, center.y - extents.y, center.z + extents.z);
        v3BackBottomRight = new Vector3(center.x + extents.x, center.y - extents.y, center.z + extents.z);
        v3FrontTopLeft = base.transform.TransformPoint(v3FrontTopLeft);
        v3FrontTopRight = base.transform.TransformPoint(v3FrontTopRight);
        v3FrontBottomLeft = base.transform.TransformPoint(v3FrontBottomLeft);
        v3FrontBottomRight = base.transform.TransformPoint(v3FrontBottomRight);
        v3BackTopLeft = base.transform.TransformPoint(v3BackTopLeft);
        v3BackTopRight = base.transform.TransformPoint(v3BackTopRight);
        v3BackBottomLeft = base.transform.TransformPoint(v3BackBottomLeft);
        v3BackBottomRight = base.transform.TransformPoint(v3BackBottomRight);
    }

    private void CheckTopFacesAboveFloor()
    {
        // Each bottom corner in turn is raised until the sampled height no longer exceeds it, and
        // the corners are recomputed after every step. Example: with a sampled floor of 11 and a
        // corner at 10.6, two MoveUp calls put that corner at 11.1. Later corners can only raise
        // the preview further.
        while (SampleAnyHeight(v3FrontBottomLeft) > v3FrontBottomLeft.y)
        {
            MoveUp();
            CalcPositons();
        }
        while (SampleAnyHeight(v3FrontBottomRight) > v3FrontBottomRight.y)
        {
            MoveUp();
            CalcPositons();
        }
        while (SampleAnyHeight(v3BackBottomLeft) > v3BackBottomLeft.y)
        {
            MoveUp();
            CalcPositons();
        }
        while (SampleAnyHeight(v3BackBottomRight) > v3BackBottomRight.y)
        {
            MoveUp();
            CalcPositons();
        }
    }

    private void MoveUp()
    {
        // The step of 0.25 matches the quarter-unit snapping grid.
        _transform.position = new Vector3(_transform.position.x, _transform.position.y + 0.25f, _transform.position.z);
    }

    private void DrawBox()
    {
    }

    private float SampleAnyHeight(Vector3 _pos)
    {
        // The ray starts at the main camera, goes through the screen centre and reaches 20 units.
        // _pos is used only for terrain sampling, so a foundation or cave-floor hit gives the same
        // height for every corner.
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0f));
        if (Physics.Raycast(ray.origin, ray.direction, out var hitInfo, 20f))
        {
            string tag = hitInfo.collider.tag;
            string name = hitInfo.collider.name;
            if (hitInfo.collider.transform.parent != null)
            {
                Transform parent = hitInfo.collider.transform.parent;
                // For a parented collider, a parent tagged BuildingFoundation or CaveFloor
                // supplies its top as position.y plus half of localScale.y. For example, a parent
                // at y 10 with a y scale of 2 gives 11. Any other parent falls back to the
                // terrain.
                if (parent.tag != "BuildingFoundation" && parent.tag != "CaveFloor")
                {
                    return Terrain.activeTerrain.SampleHeight(_pos);
                }
                return parent.position.y + parent.localScale.y / 2f;
            }
            // An unparented collider counts only when it is tagged BuildingFoundation. Misses and
            // all other hits sample Terrain.activeTerrain at _pos, which needs an active terrain.
            if (hitInfo.collider.transform.tag == "BuildingFoundation")
            {
                return hitInfo.collider.transform.position.y + hitInfo.collider.transform.localScale.y / 2f;
            }
            return Terrain.activeTerrain.SampleHeight(_pos);
        }
        return Terrain.activeTerrain.SampleHeight(_pos);
    }
}
