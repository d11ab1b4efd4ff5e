/*
 * On any trigger entry, asks the RCCMainCamera object to start GameScene2.
 */
using UnityEngine;

public class NextScene : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	void OnTriggerEnter(Collider collider){
		GameObject.Find("RCCMainCamera").SendMessage("StartScene", "GameScene2");
	}
}
