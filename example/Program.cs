// The engine's part: builds the scene and plays the clicks (x y) given on the command line.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The MainCamera tag lets the stub's Camera.main find this object, because it searches the
    /// scene for that tag.
    /// </summary>
    public static GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
    /// <summary>
    /// Index order matters to the tests: 0 and 2 are page triggers at x = 3 and x = −3, and 1 is
    /// the untagged rock at z = 3.
    /// </summary>
    public static Collider[] triggers = { Trigger("Page 2", "Page", new Vector3(3, 0, 0)), Trigger("Rock", "Untagged", new Vector3(0, 0, 3)), Trigger("Page 3", "Page", new Vector3(-3, 0, 0)) };
    public static GameObject playerObject = new GameObject("Player");
    public static NavMeshAgent agent = playerObject.AddComponent<NavMeshAgent>();
    public static Animator animator = playerObject.AddComponent<Animator>();
    public static Player player = playerObject.AddComponent<Player>();
    static InputController input = playerObject.AddComponent<InputController>();
    static NavigationAgent navigation = playerObject.AddComponent<NavigationAgent>();
    /// <summary>
    /// Holds one flag per trigger, true when the player was within reach last frame, so
    /// OnTriggerEnter fires once on arrival rather than on every frame spent inside.
    /// </summary>
    static bool[] touching = new bool[triggers.Length];

    static Program()
    {
        cameraObject.transform.localPosition = new Vector3(0, 10, 0);
        cameraObject.AddComponent<Camera>();
        cameraObject.AddComponent<CameraController>().screenTransitionSpeed = 0.4f;
        player.speed = 2;
        // Nothing in the stub calls Start, so it is called here once, after the player's speed is
        // set.
        navigation.Start();
    }

    static Collider Trigger(string name, string tag, Vector3 position)
    {
        GameObject trigger = new GameObject(name) { tag = tag };
        trigger.transform.localPosition = position;
        return trigger.AddComponent<Collider>();
    }

    /// <summary>
    /// Each call is one 0.02 s frame. The scripts and the agent step first, then the trigger checks
    /// run against the new position, and then coroutines resume once.
    /// </summary>
    public static void Frame()
    {
        input.Update();
        navigation.Update();
        agent.Simulate(0.02f);
        player.Update();
        // Cleared after the scripts have run, so a click holds Mouse0 for only the first frame
        // after it is given.
        Input.heldKeys.Clear();

        for (int i = 0; i < triggers.Length; i++)
        {
            // Within 0.5 units counts as touching. For example, a player at (2.6, 0, 0) is 0.4
            // from Page 2 and triggers it.
            bool near = (triggers[i].transform.localPosition - playerObject.transform.localPosition).magnitude <= 0.5f;
            if (near && !touching[i]) player.OnTriggerEnter(triggers[i]);
            touching[i] = near;
        }

        MonoBehaviour.ResumeCoroutines();
    }

    public static void Main(string[] args)
    {
        // Arguments are read as x y pairs. A trailing odd argument is ignored, and a value that
        // float.Parse rejects throws.
        for (int i = 0, frame = 0; i + 1 < args.Length; i += 2)
        {
            Input.mousePosition = new Vector3(float.Parse(args[i]), float.Parse(args[i + 1]), 0);
            Input.heldKeys.Add(KeyCode.Mouse0);

            // Each click gets 150 frames, and frame keeps counting across clicks, so a line prints
            // at frames 50, 100 and 150 of each click.
            for (int end = frame + 150; frame < end; )
            {
                Frame();
                if (++frame % 50 == 0)
                    Console.WriteLine($"frame {frame}: player {playerObject.transform.localPosition}, direction {animator.GetInteger("direction")}, walking {animator.GetBool("walking")}, camera {cameraObject.transform.localPosition}");
            }
        }
    }
}
