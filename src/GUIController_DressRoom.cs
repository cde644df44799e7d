using UnityEngine;

/// <summary>
/// Slides the dress room's top bar and dialogs through GAui.
/// </summary>
public class GUIController_DressRoom : MonoBehaviour {
    public GAui topBar;
    public GAui[] dialogs;

    /// <summary>
    /// Once the top bar is out of frame, ComingAfterCapture runs on the dress room.
    /// </summary>
    public void TopMoveOut() {
        topBar.m_MoveOut.CallbackWhenFinished.m_Method = "ComingAfterCapture";
        topBar.m_MoveOut.CallbackWhenFinished.m_Reciever = ManagerDressRoom.Instance.gameObject;
        topBar.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void TopBarMoveIn() {
        topBar.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void OnButton_MoveInAllDialogs() {
        foreach (var dialog in dialogs) {
            dialog.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        }
    }

    public void OnButton_MoveOutAllDialogs() {
        foreach (var dialog in dialogs) {
            dialog.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        }
    }
}
