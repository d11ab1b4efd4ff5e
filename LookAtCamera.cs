/*
 * Each frame, points this object's forward back toward the main camera's view.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtCamera : MonoBehaviour {
    public virtual void Update() {
        transform.rotation = Quaternion.LookRotation(-Camera.main.transform.forward);
    }
}
