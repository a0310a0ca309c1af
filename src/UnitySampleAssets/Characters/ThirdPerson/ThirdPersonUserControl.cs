using UnityEngine;

namespace UnitySampleAssets.Characters.ThirdPerson
{
    [RequireComponent(typeof (ThirdPersonCharacter))]
    public class ThirdPersonUserControl : MonoBehaviour
    {
        private ThirdPersonCharacter m_Character; // A reference to the ThirdPersonCharacter on the object
        private Transform m_Cam;                  // A reference to the main camera in the scenes transform
        private Vector3 m_CamForward;             // The current forward direction of the camera
        private Vector3 m_Move;
        private bool m_Jump;
		public bool IsJumping;
		public bool IsCrouching;
		public bool IsRunning = true;
		
		public bool isInWater;
		
		public bool IsAnyWindowOpen;


        private void Start()
        {
            // get the transform of the main camera
            if (Camera.main != null)
            {
                m_Cam = Camera.main.transform;
            }
            else
            {
                // we use self-relative controls in this case
            }

            // get the third person character ( this should never be null due to require component )
            m_Character = GetComponent<ThirdPersonCharacter>();
        }

		void Update()
		{

			// Holds the flag until FixedUpdate consumes it, since several Updates can run between
			// physics steps.
			if (!m_Jump)
			{
				// Read the jump input in Update so button presses aren't missed.
				m_Jump = IsJumping;
			}
		}
		
        // Fixed update is called in sync with physics
        private void FixedUpdate()
        {
            // read inputs
            float h; float v;
			
			// Handheld devices read the touch-control axes from CFInput instead of Input.
			if (SystemInfo.deviceType == DeviceType.Handheld)
			{
				 h = CFInput.GetAxis("Horizontal");
				 v = CFInput.GetAxis("Vertical");
			}
			else
			{
				 h = Input.GetAxis("Horizontal");
				 v = Input.GetAxis("Vertical");
			}
			
			// An open window blocks only movement; crouch and jump still pass through.
			if (IsAnyWindowOpen)
			{
				h = 0;
				v = 0;
			}
			
			bool crouch = IsCrouching;
            // calculate move direction to pass to character
            if (m_Cam != null)
            {
                // calculate camera relative direction to move:
                m_CamForward = Vector3.Scale(m_Cam.forward, new Vector3(1, 0, 1)).normalized;
                // Forward was flattened to XZ and renormalised, so pitching the camera does not
                // slow movement.
                m_Move = v*m_CamForward + h*m_Cam.right;
            }
            else
            {
                // we use world-relative directions in the case of no main camera
                m_Move = v*Vector3.forward + h*Vector3.right;
            }
			
			
            // pass all parameters to the character control script
			if (isInWater)
			{
				// Water and walking do not stack: walking in water is still half speed, not a
				// quarter.
				m_Move *= 0.5F;
			}
			else if (!IsRunning)
			{
				m_Move *= 0.5F;
			}
			
			
            m_Character.Move(m_Move, crouch, m_Jump);
			
            // Both flags are cleared so one press gives one jump, even when IsJumping was set from
            // outside.
            m_Jump = false;
			IsJumping = false;
        }
		
		public void ToggleCrouch()
		{
			IsCrouching = !IsCrouching;
			
			// Needs an object named "_Controllers" with a WeaponController, and an OrbitCamera on
			// the main camera while aiming.
			WeaponController weapCont = GameObject.Find("_Controllers").GetComponent<WeaponController>();
			if (!IsCrouching)
			{
				// Only while aiming does the target height change, 2.1 standing and 1.5 crouched;
				// otherwise the offset is untouched.
				if (weapCont.isAimingGun)
					Camera.main.GetComponent<OrbitCamera>().SetTargetOffset(new Vector3(0.65f, 2.1f, -0.4f));
			}
			else if (weapCont.isAimingGun)
				Camera.main.GetComponent<OrbitCamera>().SetTargetOffset(new Vector3(0.65f, 1.5f, -0.4f));
		}
		
		public void ToggleWalk()
		{
			IsRunning = !IsRunning;
		}
    }
}
