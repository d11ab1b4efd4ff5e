/*
 * Each frame, casts a ray forward from one unit above this object and shows a wheel button while
 * it hits a collider tagged "Car Collider". Pressing the button sends "Action" to that object and
 * shows the "RccCanvas" object, which is hidden whenever the ray misses or hits anything else.
 */
using UnityEngine;
using System.Collections;

public class RCCEnterExitCamera : MonoBehaviour {

    private bool showGui; 
    private RaycastHit hit;
    public GameObject rccMainCamera;
    private GameObject rccCanvas;
    public float maxRayDistance = 4f;

    void Start(){
        rccCanvas = GameObject.FindGameObjectWithTag("RccCanvas"); 
        rccCanvas.SetActive(false) ; 
    }

    void Update(){
        Vector3 forward = gameObject.transform.TransformDirection(Vector3.forward);
        Vector3 rayOrigin = new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);    
        if (Physics.Raycast(rayOrigin, forward, out hit, maxRayDistance)) {
            if (hit.collider.gameObject.CompareTag("Car Collider")){
                showGui = true; 
            }else{
                showGui = false; 
                rccCanvas.SetActive(false) ;
            }
        }else{
            showGui = false;  
            rccCanvas.SetActive(false) ; 
        }
    }

    IEnumerator HideRCCCanvas () {

        yield return new WaitForSeconds(0.1f);
        rccCanvas.SetActive(false) ;

    }

    void OnGUI(){

        if(showGui){
            if (GUI.Button(new Rect(Screen.width - 130, (Screen.height - 100) / 2f, 100, 120), Resources.Load("wheel") as Texture)) {
                // The hit stored by the latest Update is used here; showGui is only true when that
                // hit was a car collider.
                hit.collider.gameObject.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
                rccCanvas.SetActive(true); 
            }
        }   

    }

}
