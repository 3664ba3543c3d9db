/*
 * Each frame the left mouse button is held, a point from the cursor becomes the goal of this
 * object's NavigationAgent.
 */
using UnityEngine;

[System.Serializable]
public class InputController : MonoBehaviour
{
    #region PlayerVariables
    public int horizontal;
    public int vertical;
    private bool doubleInput;
    #endregion

    #region RuntimeCode
    public virtual void Update() 
    {
        ControlMovement();
    }

    public virtual Vector3 GetMouseLocation()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        
        // A point one unit from the camera along the cursor ray, with height then forced to 0, not
        // where the ray meets the ground.
        Vector3 mousePosition = ray.origin + ray.direction;

        mousePosition.y = 0;

        return mousePosition;
    }

    public virtual void ControlMovement()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Vector3 goalVector = GetMouseLocation();

            NavigationAgent navigation = (NavigationAgent)gameObject.GetComponent(typeof(NavigationAgent));

            navigation.SetGoal(goalVector);
        }
    }
    #endregion
}
