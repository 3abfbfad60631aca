// Stand-in for FirstPersonControl, the mobile first-person controller that the level scenes carry
// (outside code). The game only switches it on and off through `enabled`.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour
{
}
