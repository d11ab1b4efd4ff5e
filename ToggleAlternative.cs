/*
 * Activates only the selected car at start, then each press of keyPolice swaps it with its police
 * twin.
 */
using System;
using UnityEngine;

[Serializable]
public class ToggleAlternative : MonoBehaviour {
    public GameObject[] cars;
    public GameObject[] carsPolice;
    public KeyCode keyPolice;
    /// <summary>
    /// Index into both arrays.
    /// </summary>
    int carNumber;
    public virtual void Start() {
        for (int i = 0; i < cars.Length; ++i) {
            cars[i].SetActive(false);
        }
        cars[carNumber].SetActive(true);
    }
    public virtual void Update() {
        if (cars[carNumber].activeInHierarchy && Input.GetKeyDown(keyPolice))
        {
            cars[carNumber].SetActive(false);
            carsPolice[carNumber].SetActive(true);
        }
        else {
            // Reached when the normal car is already hidden, so a press switches back from police.
            if (Input.GetKeyDown(keyPolice))
            {
                cars[carNumber].SetActive(true);
                carsPolice[carNumber].SetActive(false);
            }
        }
    }
}
