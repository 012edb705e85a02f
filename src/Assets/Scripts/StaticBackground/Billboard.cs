/*
 * Each frame, turns this object to face the same way as the main camera, using cached references;
 * the gizmo draws a downward ray.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    private Transform myTransform;
    private Camera mainCamera;
    void Awake()
    {
        myTransform = transform;
        mainCamera = Camera.main;
    }

    // Update is called once per frame
    void Update()
    {
        myTransform.forward = mainCamera.transform.forward;
    }

    private void OnDrawGizmos()
    {
        Debug.DrawRay(transform.position, -Vector3.up);
    }
}
