/*
 * Steers a NavMeshAgent: Start caches the Actor and agent, then each Update copies the actor's
 * speed to the agent, sets the actor's facing from velocity and reapplies the goal as destination.
 */
using UnityEngine;

[System.Serializable]
public class NavigationAgent : MonoBehaviour
{
    public Actor actor;

    #region Navigation

    public NavMeshAgent agent;

    /// <summary>
    /// Null until the first SetGoal call.
    /// </summary>
    public Vector3? goal;

    #endregion

    #region Initialization
    public virtual void Start()
    {
        actor = (Actor)gameObject.GetComponent(typeof(Actor));

        agent = (NavMeshAgent)gameObject.GetComponent(typeof(NavMeshAgent));

        agent.updateRotation = false;
    }
    #endregion

    #region RuntimeCode
    public virtual void Update() 
    {
        actor.SetDirection(Utility.GenerateIntFromVector(agent.velocity));
        
        agent.speed = actor.speed;

        if (goal != null) agent.destination = goal.Value;
    }

    public virtual void SetGoal(Vector3 inputGoal)
    {
        goal = inputGoal;
    }
    #endregion
}
