// Stand-in for the GUI animation package: a GAui slides its object in from, or out to, an offset
// of its resting local position over Time seconds, then sends CallbackWhenFinished.m_Method to
// m_Reciever. The callback is read when the move ends.
using System;
using UnityEngine;

public class GAui : MonoBehaviour
{
    public GAuiMove m_MoveIn;
    public GAuiMove m_MoveOut;

    Vector3 rest, from, to;
    float elapsed;
    GAuiMove running;

    void Awake()
    {
        rest = transform.localPosition;
    }

    public void MoveIn(GUIAnimSystem.eGUIMove move) => Run(m_MoveIn, rest + m_MoveIn.Position, rest);

    public void MoveOut(GUIAnimSystem.eGUIMove move) => Run(m_MoveOut, transform.localPosition, rest + m_MoveOut.Position);

    void Run(GAuiMove move, Vector3 start, Vector3 end)
    {
        running = move;
        from = start;
        to = end;
        elapsed = 0;
        transform.localPosition = start;
    }

    void Update()
    {
        if (running == null) return;
        elapsed += Time.deltaTime;
        float t = running.Time > 0 ? Math.Min(1, elapsed / running.Time) : 1;
        transform.localPosition = from + (to - from) * t;
        if (t < 1) return;
        var done = running.CallbackWhenFinished;
        running = null;
        if (done.m_Reciever != null && done.m_Method != "") done.m_Reciever.SendMessage(done.m_Method);
    }
}

[Serializable]
public class GAuiMove
{
    public bool Enable;
    public float Time = 0.5f;
    public GUIAnim.ePosMove MoveFrom;
    public Vector3 Position;
    public GAuiCallback CallbackWhenFinished = new GAuiCallback();
}

[Serializable]
public class GAuiCallback
{
    public string m_Method = "";
    public GameObject m_Reciever;
}

public class GUIAnim
{
    public enum ePosMove { LocalPosition }
}

public class GUIAnimSystem
{
    public enum eGUIMove { SelfAndChildren }
}
