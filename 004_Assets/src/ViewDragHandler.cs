/// <summary>
/// Forwards this panel's press and horizontal drag events to the main scene's camera drag handler.
/// It subscribes in Start, so drags on this view move the camera the same way as drags on the
/// scene.
/// </summary>
public class ViewDragHandler : PanelDragHandler
{
    // Use this for initialization
    void Start()
    {
        OnDragHorizontalEvent += InventoryDragHandler_OnDragHorizontalEvent;
        OnPressEvent += InventoryDragHandler_OnPressEvent;
    }

    void InventoryDragHandler_OnPressEvent(bool isDown)
    {
        MainUiConnector.Instance.CameraDragHandler.MainSceneCameraDragHandler_OnPressEvent(isDown);
    }

    void InventoryDragHandler_OnDragHorizontalEvent(float value)
    {
        MainUiConnector.Instance.CameraDragHandler.MainSceneCameraDragHandler_OnDragHorizontalEvent(value);
    }
}
