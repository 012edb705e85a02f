using UnityEngine;

public class CameraController : MonoBehaviour
{
    //MAX DIST FOR SECONDARY OBJECT
    public GameObject player;
    public Transform dummy;
    public float MIN_DIST_SECONDARY = 0.1f;
    public float MAX_DIST_SECONDARY = 0.8f;
    public const float CAMERA_MIN_HEIGHT = 4f;
    public const float CAMERA_MAX_HEIGHT = 30f;
    public const float CAMERA_MAX_MOVE_SPEED = 0.5f;
    public const float CAMERA_ZOOM_SPEED = 0.5f;
    private Transform mainCamera;
    private Vector3 targetPosition;
    private Vector2 distanceFromSecondary;
    private Transform primaryFocus;
    private FocusEntity secondaryFocus;
    private FocusEntity additionalFocus;
    private bool isMinDistance;

    public static bool cameraInitiated = false;
    void Awake()
    {
        mainCamera = Camera.main.transform;
        targetPosition = Vector3.forward;
        primaryFocus = player.transform;
    }

    void Update()
    {

        // The camera stays put until the intro sequence sets cameraInitiated.
        if(!cameraInitiated)
        {
            return;
        }
        //If we haven't hit our desired camera position, move the camera
        if (mainCamera.position != targetPosition)
        {
            UpdateTargetPositionY();
            // Steps at most 0.5 units per frame, so travel speed depends on frame rate.
            mainCamera.transform.position = Vector3.MoveTowards(mainCamera.transform.position, targetPosition, CAMERA_MAX_MOVE_SPEED);
        }

        //Move the camera onto the correct viewport if we have a target off camera
        if (secondaryFocus != null)
        {
            // Adds the ground-plane offset from view centre to player each frame, drifting the
            // view back onto the player.
            mainCamera.position += GetPlayerFromCenterVector() * Time.deltaTime;
            AlignViewportPosition();
        }
    }
    public void SetSecondaryFocus(FocusEntity entity)
    {
        secondaryFocus = entity;
        UpdateCameraTargets();
    }
    public void SetAdditionalFocus(FocusEntity entity)
    {
        additionalFocus = entity;
        UpdateCameraTargets();
    }
    private void UpdateCameraTargets()
    {
        //Reset our target position to calculate a new future position
        targetPosition = GetTargetPosition();
    }
    private Vector3 GetTargetPosition()
    {
        if (primaryFocus != null && secondaryFocus != null)
        {
            //We want to find the vector of BOTH targets  / the found vector point towards the player and then we add it to the camera position
            Vector3 distanceBetweenCharacters = new Vector3(secondaryFocus.worldPosition.x, 0, secondaryFocus.worldPosition.z) - new Vector3(primaryFocus.position.x, 0, primaryFocus.position.z);

            distanceBetweenCharacters *= -1;

            // Height is the camera's current height, later clamped to 4–30.
            return primaryFocus.position + new Vector3(distanceBetweenCharacters.x, mainCamera.position.y, distanceBetweenCharacters.z);
        }
        // Without both foci the previous target is kept.
        return targetPosition;
    }
    private void UpdateTargetPositionY()
    {
        targetPosition = new Vector3(targetPosition.x, Mathf.Clamp(mainCamera.position.y, CAMERA_MIN_HEIGHT, CAMERA_MAX_HEIGHT), targetPosition.z);
    }
    private Vector3 GetPlayerFromCenterVector()
    {
        Vector3 viewportWorldPosition = Camera.main.ViewportToWorldPoint(new Vector2(0.5f, 0.5f));
        return (new Vector3(viewportWorldPosition.x, primaryFocus.position.y, viewportWorldPosition.z) - primaryFocus.position) * -1;
    }
    private Vector2 GetViewportPosition(Vector3 worldPosition)
    {
        return Camera.main.WorldToViewportPoint(worldPosition);
    }
    private float CheckValidDistanceCondition()
    {
        Vector2 viewportPosition = GetViewportPosition(primaryFocus.position);
        Vector2 secondaryFocusViewportPosition = GetViewportPosition(secondaryFocus.worldPosition);

        return Vector2.Distance(viewportPosition, secondaryFocusViewportPosition);
    }
    private void Zoom(Vector3 direction) //zoom between the 2 views
    {
        mainCamera.position += direction;
    }
    //This is to try and keep both objects on the viewport
    private void AlignViewportPosition()
    {
        Vector2 secondaryFocusViewportPosition = GetViewportPosition(secondaryFocus.worldPosition);
        //If our target is off to the left, move the camera to the east
        if (secondaryFocusViewportPosition.x < 0.5f)
        {
            mainCamera.RotateAround(primaryFocus.position, Vector3.up, -1f);
        }

        //If our target is off to the right, move the camera to the west
        if (secondaryFocusViewportPosition.x > 1f)
        {
            mainCamera.RotateAround(primaryFocus.position, Vector3.up, 1f);
        }

        // Tilting about the camera's right axis keeps the focus in the upper half (y 0.5 to 1).
        if (secondaryFocusViewportPosition.y < 0.5f)
        {
            mainCamera.RotateAround(primaryFocus.position, mainCamera.transform.right, 1f);
        }

        if (secondaryFocusViewportPosition.y > 1)
        {
            mainCamera.RotateAround(primaryFocus.position, mainCamera.transform.right, -1f);
        }
    }
}

//A entity class just to store the world target of the characters
public class FocusEntity
{
    public Vector3 worldPosition;
    public int priority;
    public FocusEntity(Vector3 worldPosition, int priority)
    {
        this.worldPosition = worldPosition;
        this.priority = priority;
    }
}
