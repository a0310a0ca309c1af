// Stand-in for the Unity Sample Assets ThirdPersonCharacter, as the game's modified copy had it
// (m_Animator and IsControllable public). No physics here: Move walks the transform itself.
using UnityEngine;

namespace UnitySampleAssets.Characters.ThirdPerson
{
	[RequireComponent(typeof(Animator))]
	public class ThirdPersonCharacter : MonoBehaviour
	{
		const float RunSpeed = 5f; // metres a second at full input

		public Animator m_Animator;
		public bool IsControllable;

		void Awake()
		{
			m_Animator = GetComponent<Animator>();
		}

		public void Move(Vector3 move, bool crouch, bool jump)
		{
			// Input beyond full tilt (a diagonal stick) does not walk faster.
			if (move.magnitude > 1f)
				move = move.normalized;
			transform.position = transform.position + move * (RunSpeed * Time.deltaTime);
		}
	}
}
