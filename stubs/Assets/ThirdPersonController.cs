// Stand-in for the legacy Standard Assets ThirdPersonController; the game only looks it up.
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
}
