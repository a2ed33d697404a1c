/*
 * Marks this object's position in the Scene view with a solid red sphere of radius one.
 */
using UnityEngine;

public class DrawGizmos : MonoBehaviour
{

    void Start ()
    {

	}
	
	void Update ()
    {
	
	}
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(transform.position, 1f);
    }
}
