using UnityEngine;

/// <summary>
/// Third-person camera orbiting the player. Dragging turns it; pitch, yaw and distance ease toward
/// their objectives, so a change to _pitchObjective (a gun's recoil) is smoothed. It looks over a
/// point offset from the player, DEFAULT_DISTANCE behind it.
/// </summary>
public class OrbitCamera : MonoBehaviour
{
    public float DEFAULT_DISTANCE = 3f;
    public float MOUSE_SENSITIVITY = 55f;
    public float _pitchObjective;
    public bool isPlayerDead;

    const float MIN_PITCH = -60f;
    const float MAX_PITCH = 70f;
    const float SMOOTH_TIME = .05f;

    float _yawObjective;
    float _pitch;
    float _yaw;
    float _distance = 3f;
    float _pitchVelocity;
    float _yawVelocity;
    float _distanceVelocity;
    Vector3 _targetOffset = new Vector3(0.65f, 2.45f, -0.4f);
    Transform _target;

    void LateUpdate()
    {
        if (_target == null)
        {
            if (GameObject.FindWithTag("Player") == null)
            {
                return;
            }
            _target = GameObject.FindWithTag("Player").transform;
        }

        // A dead player's camera stays on the body and no longer turns.
        if (!isPlayerDead)
        {
            _yawObjective += Input.GetAxis("Mouse X") * MOUSE_SENSITIVITY * Time.deltaTime;
            _pitchObjective -= Input.GetAxis("Mouse Y") * MOUSE_SENSITIVITY * Time.deltaTime;
        }
        _pitchObjective = Mathf.Clamp(_pitchObjective, MIN_PITCH, MAX_PITCH);

        _pitch = Mathf.SmoothDampAngle(_pitch, _pitchObjective, ref _pitchVelocity, SMOOTH_TIME);
        _yaw = Mathf.SmoothDampAngle(_yaw, _yawObjective, ref _yawVelocity, SMOOTH_TIME);
        _distance = Mathf.SmoothDamp(_distance, DEFAULT_DISTANCE, ref _distanceVelocity, SMOOTH_TIME);

        transform.rotation = Quaternion.Euler(_pitch, _yaw, 0f);
        transform.position = _target.position + Quaternion.Euler(0f, _yaw, 0f) * _targetOffset - transform.forward * _distance;
    }

    public void SetTargetOffset(Vector3 _offset)
    {
        _targetOffset = _offset;
    }

    /// <summary>
    /// The settings slider's 0..1, on the scale aiming uses (5 + 100 * value).
    /// </summary>
    public void SetSensitivity(float _value)
    {
        MOUSE_SENSITIVITY = 5f + 100f * _value;
    }

    public float GetPitch()
    {
        return _pitch;
    }

    public float GetYaw()
    {
        return _yaw;
    }

    public float GetDistance()
    {
        return _distance;
    }

    /// <summary>
    /// Places the camera at once, as after a teleport.
    /// </summary>
    public void SetValues(float _newPitch, float _newYaw, float _newDistance)
    {
        _pitch = _pitchObjective = _newPitch;
        _yaw = _yawObjective = _newYaw;
        _distance = _newDistance;
    }
}
