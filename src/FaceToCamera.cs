/*
 * Keeps this object's rotation matched to the main camera's on every frame.
 */
using UnityEngine;

public class FaceToCamera : MonoBehaviour {

    void Update () {
        this.transform.rotation = Camera.main.transform.rotation;
    }
}
