using UnityEngine;

/// <summary>
/// Lets UI events in the scene play a click through the shared sound singleton.
/// </summary>
public class ManagerSoundController : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}

	public void PlaySFX () {
		ManagerSound.Instance.ClickSFX();
	}
}
