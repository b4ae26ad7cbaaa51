// Stand-in for Unity Standard Assets' first-person controller: the game only switches it on and off.
using UnityEngine;

/// <summary>
/// Empty here, with no input read and nothing moved. Only enabled is used.
/// </summary>
public class FPSInputController : MonoBehaviour {
}
