using UnityEngine;

/// <summary>
/// Result sheet of a finished cash game.
/// </summary>
public class UIStatistics : UIForm
{
    GameProtocol.RoomRecord mRecord;

    public void SetInfo(GameProtocol.RoomRecord record)
    {
        mRecord = record;
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
