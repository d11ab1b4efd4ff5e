using UnityEngine;

/// <summary>
/// Any collider entering this trigger sends the player back to GameScene1.
/// </summary>
public class BackSceneGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Any collider counts; the object named RCCMainCamera must handle StartScene.
	/// </summary>
	void OnTriggerEnter(Collider collider){
		GameObject.Find("RCCMainCamera").SendMessage("StartScene", "GameScene1");
	}
}
