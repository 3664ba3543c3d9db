/*
 * Animates the player each frame and moves the camera to any trigger tagged Page it enters.
 */
using UnityEngine;

[System.Serializable]
public class Player : Actor
{
    private InputController input;

    public virtual void Update()
    {
        ControlAnimator();
    }

    public virtual void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Page")
        {
            print(collider.gameObject.name + " initiating transition!");
            // Request transition
            CameraController camera = (CameraController)GameObject.Find("Main Camera").GetComponent(typeof(CameraController));
            // The coroutine runs on this component, so stopping all here cancels any unfinished
            // earlier transition first.
            StopAllCoroutines();
            StartCoroutine(camera.MoveToPage(collider.gameObject));
        }
    }
}
