/*
 * Feeds a character's Animator from its NavMeshAgent: ControlAnimator, which Player calls each
 * frame, turns the agent's velocity into a facing code and a walking flag.
 */
using UnityEngine;

[System.Serializable]
public class Actor : MonoBehaviour
{
    public float speed;
    private int direction;
    private Animator animator;

    public virtual void SetDirection(int inputDirection)
    {
        direction = inputDirection;
    }

    public virtual void ControlAnimator()
    {
        Animator selfAnimator = (Animator)gameObject.GetComponent(typeof(Animator));
        NavMeshAgent navigationAgent = (NavMeshAgent)gameObject.GetComponent(typeof(NavMeshAgent));
        
        // Get which direction to face
        SetDirection(Utility.GenerateIntFromVector(navigationAgent.velocity));

        // At zero velocity walking is false and the facing code is 3, as GenerateIntFromVector
        // falls through to its z branch.
        selfAnimator.SetInteger("direction", direction);

        if (navigationAgent.velocity != Vector3.zero)
            selfAnimator.SetBool("walking", true);
        else
            selfAnimator.SetBool("walking", false);
    }
}
