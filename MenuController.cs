/*
 * Drives the main menu: Start hides the loading panel and requests a banner ad, PlayGame shows the
 * panel and loads GameScene1, and Escape or ExitGame quits.
 */
using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour {

	private GameObject loadingPanel;

	// Use this for initialization
	void Start () {
		loadingPanel = GameObject.Find ("LoadingPanel");
		loadingPanel.SetActive (false);

		AdmobScript admobScript = new AdmobScript ();
		admobScript.RequestBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) ExitGame();
	}

	public void PlayGame(){
		loadingPanel.SetActive (true);
		StartCoroutine ("LoadScene", "GameScene1");
	}

	public void MoreGame(){
		string url = "https://play.google.com/store/search?q=examplestudio&c=apps";
		Application.OpenURL (url);
	}

	public void ExitGame(){
		Application.Quit ();
	}

	IEnumerator LoadScene(string sceneName){
		// Waiting lets the just-shown loading panel be drawn before the blocking level load.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel (sceneName);
	}
}
