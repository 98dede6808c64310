/*
 * Orbits this object around Target's position about the world up axis at 15 degrees per second.
 */
using UnityEngine;

public class SecondryCameraScript : MonoBehaviour
{

    public Transform Target;

    void Start()
    {

    }

    void Update()
    {

        transform.RotateAround(Target.transform.position, Vector3.up, 15.0f * Time.deltaTime);

    }
}
