/*
 * Springs the object to the target whenever it is enabled. iTween then calls testback by name,
 * which waits switchBack seconds, springs back and calls ObjDisable by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveCanvas : MonoBehaviour {

	public GameObject target;
	public float speedMove;
	public Vector3 ThisGameObj;
	public float switchBack;

	void Awake(){
		// Recorded once, before any slide, as the return point.
		ThisGameObj = transform.position;
	}

	void Update(){

	}

	public void OnEnable(){
		iTween.MoveTo(gameObject,iTween.Hash("position",target.transform.position,"time",speedMove,"easetype",iTween.EaseType.spring,"oncomplete","testback"));
	}
	public IEnumerator SwitchBack(){
		yield return new WaitForSeconds (switchBack);
		iTween.MoveTo (gameObject, iTween.Hash("position",ThisGameObj,"time",speedMove,"easetype",iTween.EaseType.spring,"oncomplete","ObjDisable"));
	}
	public void testback(){
		StartCoroutine (SwitchBack ());
	}

    public void ObjDisable(){
        gameObject.SetActive(false);
    }
}
