using UnityEngine;

/// <summary>
/// Referenced by ManagerDressRoom.touchPlayer; none of its members is called.
/// </summary>
public class TouchPlayer : MonoBehaviour {
}
