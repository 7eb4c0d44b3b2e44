/*
 * Flashes a ring of objects one at a time, each after a random pause between tMin and tMax, for as
 * long as flashingOn stays true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraFlash : MonoBehaviour
{
    public bool flashingOn;
    public float tMin;
    public float tMax;
    public GameObject[] cameraFlashHolders;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(startCameraFlashing());
    }


    IEnumerator startCameraFlashing() {
        foreach(var flashHolder in cameraFlashHolders) {
            flashHolder.SetActive(false);
        }
        // flashingOn is checked only between full passes. When i is 0 the last holder is switched
        // off, which closes the ring.
        while(flashingOn == true) {
            for(int i = 0; i < cameraFlashHolders.Length; i++) {
                yield return new WaitForSeconds(UnityEngine.Random.Range(tMin, tMax));
                if(i == 0) {
                    cameraFlashHolders[(cameraFlashHolders.Length - 1)].SetActive(false);
                    cameraFlashHolders[i].SetActive(true); 
                }
                else {
                    cameraFlashHolders[(i-1)].SetActive(false);
                    cameraFlashHolders[i].SetActive(true);
                }
            }
        }
    }
}
