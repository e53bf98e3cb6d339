using UnityEngine;

/// <summary>
/// Moves the main scene's camera sideways while the player drags over the screen: only between a
/// press and its release.
/// </summary>
public class MainSceneCameraDragHandler : MonoBehaviour
{
    public Camera MainSceneCamera;
    public float DragSpeed = 1f;

    private bool isPressed;

    public void MainSceneCameraDragHandler_OnPressEvent(bool isDown)
    {
        isPressed = isDown;
    }

    /// <summary>
    /// The view follows the finger, so the camera moves against the drag.
    /// </summary>
    public void MainSceneCameraDragHandler_OnDragHorizontalEvent(float value)
    {
        if (isPressed)
        {
            Vector3 position = MainSceneCamera.transform.localPosition;
            position.x -= value * DragSpeed;
            MainSceneCamera.transform.localPosition = position;
        }
    }
}
