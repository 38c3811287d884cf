// Stand-ins for the engine's camera scripts: the game only switches them on and off.
using UnityEngine;

public class SmoothFollow : MonoBehaviour { }

public class SmoothLookAt : MonoBehaviour { }
