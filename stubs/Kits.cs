// Stand-in for the first-person kit (InputControl, HealthText) and the touch-control kit (TouchController): only the members the scripts use.
using UnityEngine;

public class InputControl : MonoBehaviour
{
}

public class TouchController : MonoBehaviour
{
}

public class HealthText : MonoBehaviour
{
    public float healthGui;
}
