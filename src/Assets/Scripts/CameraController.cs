/*
 * Glides the camera over a page object. MoveToPage runs as a coroutine, each frame stepping x and
 * z by screenTransitionSpeed toward the page's local position. It then snaps to that position at
 * height 10 once both axes lie within one step. Player starts it when it enters a page trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CameraController : MonoBehaviour
{
    public float screenTransitionSpeed;

    public virtual IEnumerator MoveToPage(GameObject page)
    {
        Vector3 goalVector = page.transform.localPosition;

        // Each axis gets a tolerance band one step wide on either side of the goal, e.g. goal x 0
        // with speed 0.5 gives -0.5 to 0.5.
        float minimumZ = goalVector.z - screenTransitionSpeed;
        float maximumZ = goalVector.z + screenTransitionSpeed;
        float minimumX = goalVector.x - screenTransitionSpeed;
        float maximumX = goalVector.x + screenTransitionSpeed;

        // Make camera higher
        goalVector.y = 10;
        
        // Move to the point at which the middle is over the goal. This relies on the scripter having adjusted the x and z axes for their individual pages.
        while (transform.localPosition != goalVector)
        {
            // Read once per frame, so the snap test below sees the position from before this
            // frame's steps: from x 2 the camera moves to 1.5, 1.0, 0.5, and snaps on the next
            // frame.
            float z = transform.localPosition.z;
            float x = transform.localPosition.x;
            Vector3 position;

            if (z > maximumZ)
            {
                position = transform.localPosition;
                position.z = transform.localPosition.z - screenTransitionSpeed;
                transform.localPosition = position;
            }

            if (x > maximumX)
            {
                position = transform.localPosition;
                position.x = transform.localPosition.x - screenTransitionSpeed;
                transform.localPosition = position;
            }
            
            if (z < minimumZ)
            {
                position = transform.localPosition;
                position.z = transform.localPosition.z + screenTransitionSpeed;
                transform.localPosition = position;
            }

            if (x < minimumX)
            {
                position = transform.localPosition;
                position.x = transform.localPosition.x + screenTransitionSpeed;
                transform.localPosition = position;
            }
            
            // Avoids the camera overshooting negligibly.
            if (z >= minimumZ && z <= maximumZ &&
                x >= minimumX && x <= maximumX)
                transform.localPosition = goalVector;

            yield return null;
        }
    }
}
