/*
 * Drives in-game navigation: Start hides the loading panel and requests an interstitial ad, then
 * Escape, the menu button or a StartScene message shows the panel and loads a scene.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {

	private GameObject loadingPanel;

	// Use this for initialization
	void Start () {
		loadingPanel = GameObject.Find ("LoadingPanel");
		loadingPanel.SetActive (false);

		AdmobScript admobScript = new AdmobScript ();
		admobScript.RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) GoToMenu();
	}

	public void OnMenuButton(){
		GoToMenu ();
	}

	public void GoToMenu(){
		loadingPanel.SetActive (true);
		StartCoroutine ("LoadScene", "MenuScene");
	}

	/// <summary>
	/// Private, but still callable through SendMessage, which ignores access modifiers.
	/// </summary>
	private void StartScene(string sceneName){
		loadingPanel.SetActive (true);
		StartCoroutine ("LoadScene", sceneName);
	}

	IEnumerator LoadScene(string sceneName){
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel (sceneName);
	}
}
