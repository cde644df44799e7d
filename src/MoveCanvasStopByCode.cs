/*
 * Springs the object to the target when it is enabled, ignoring time scale so it still moves while
 * the game is paused. Nothing is chained after the slide-in. A caller must invoke testback to
 * return the object to its start position, and ObjDisable to deactivate it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveCanvasStopByCode : MonoBehaviour {

    public GameObject target;
    public float speedMove;
    public Vector3 ThisGameObj;
    public float switchBack;

    void Awake()
    {
        // Recorded before the first slide and used as the point that SwitchBack returns to.
        ThisGameObj = transform.position;
    }

    void Update()
    {

    }

    public void OnEnable()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", target.transform.position, "time", speedMove, "easetype", iTween.EaseType.spring, "ignoretimescale", true));
    }

    public IEnumerator SwitchBack()
    {
        // Like the slide-in, the wait and the return ignore time scale.
        yield return new WaitForSecondsRealtime(switchBack);
        // Does not disable the object afterwards.
        iTween.MoveTo(gameObject, iTween.Hash("position", ThisGameObj, "time", speedMove, "easetype", iTween.EaseType.spring, "ignoretimescale", true));
    }
    public void testback()
    {
        StartCoroutine(SwitchBack());
    }

    public void ObjDisable()
    {
        gameObject.SetActive(false);
    }
}
