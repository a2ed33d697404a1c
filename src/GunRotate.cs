/*
 * Spins this object half a degree about its Y axis every frame.
 */
using UnityEngine;

public class GunRotate : MonoBehaviour
{
	void Start ()
    {
		
	}
	
	void Update ()
    {
        transform.Rotate(0, 0.5f, 0);
	}
}
