/*
 * Drives the example scene through Program's shared static objects and checks four things:
 * click-to-walk movement, the animator values expected after Player.Update, Utility's vector and
 * random helpers, and the camera glide that page triggers start. The tests that depend on
 * positions reset the camera first, since the static constructor or earlier tests may have moved
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static: one class, never in parallel.
public class ScriptTests
{
    [Fact]
    public void HoldingTheMouseWalksThePlayerToTheGroundPointUnderIt()
    {
        Program.cameraObject.transform.localPosition = new Vector3(0, 10, 0);
        // The camera sits at (0, 10, 0), so the ray lands at x = (460 − 400) / 60 = 1 and z = (420
        // − 300) / 60 = 2, giving the ground point (1, 0, 2).
        Input.mousePosition = new Vector3(460, 420, 0);
        Input.heldKeys.Add(KeyCode.Mouse0);
        Program.Frame();
        Assert.Equal(new Vector3(1, 0, 2), Program.agent.destination);
        Assert.Equal(2f, Program.agent.speed);

        // Mouse0 was cleared after the first frame, so moving the mouse is expected to leave the
        // destination alone. From a start at the origin, 100 frames of 0.02 s at speed 2 cover 4
        // units, which is more than the √5 ≈ 2.24 to the point.
        Input.mousePosition = new Vector3(100, 100, 0);
        for (int frame = 0; frame < 100; frame++)
            Program.Frame();
        // A second NavigationAgent is started and updated with no key held, and the destination is
        // expected to stay unchanged.
        NavigationAgent unclicked = Program.playerObject.AddComponent<NavigationAgent>();
        unclicked.Start();
        unclicked.Update();
        Assert.Equal(new Vector3(1, 0, 2), Program.agent.destination);
        Assert.Equal(new Vector3(1, 0, 2), Program.playerObject.transform.localPosition);
    }

    [Fact]
    public void PlayerUpdateSetsTheAnimatorFromTheAgentsVelocity()
    {
        // A pure −x velocity is expected to give direction 4, and the zero velocity below is
        // expected to turn walking off.
        Program.agent.velocity = new Vector3(-2, 0, 0);
        Program.player.Update();
        Assert.Equal(4, Program.animator.GetInteger("direction"));
        Assert.True(Program.animator.GetBool("walking"));

        Program.agent.velocity = new Vector3();
        Program.player.Update();
        Assert.False(Program.animator.GetBool("walking"));
    }

    [Theory]
    [InlineData(0, 1, 1)]
    [InlineData(1, 0, 2)]
    [InlineData(0, 0, 3)]
    public void GenerateIntFromVectorTakesTheLargerComponent(float x, float z, int direction)
    {
        Assert.Equal(direction, Utility.GenerateIntFromVector(new Vector3(x, 0, z)));
    }

    [Fact]
    public void OnlyAPageTriggerGlidesTheCameraOverIt()
    {
        Transform camera = Program.cameraObject.transform;
        camera.localPosition = new Vector3(0, 10, 0);
        StringWriter output = new();
        Console.SetOut(output);
        // Triggers[1] is the untagged rock, so the test expects no camera movement and no output.
        Program.player.OnTriggerEnter(Program.triggers[1]);
        MonoBehaviour.ResumeCoroutines();
        Assert.Equal(new Vector3(0, 10, 0), camera.localPosition);
        Assert.Empty(output.ToString());

        // Page 3 enters before Page 2, yet the camera is expected to end over Page 2 at (3, 10, 0)
        // after 40 resumes.
        Program.player.OnTriggerEnter(Program.triggers[2]);
        Program.player.OnTriggerEnter(Program.triggers[0]);
        Assert.Contains("Page 2 initiating transition!", output.ToString());
        for (int frame = 0; frame < 40; frame++)
            MonoBehaviour.ResumeCoroutines();
        Assert.Equal(new Vector3(3, 10, 0), camera.localPosition);

        // The camera has been moved back by hand, so one more resume leaving it there shows the
        // glide has finished.
        camera.localPosition = new Vector3(0, 10, 0);
        MonoBehaviour.ResumeCoroutines();
        Assert.Equal(new Vector3(0, 10, 0), camera.localPosition);
    }

    [Fact]
    public void RandomHelpersStayInTheirRanges()
    {
        SortedSet<int> integers = new();
        HashSet<bool> booleans = new();
        for (int draw = 0; draw < 1000; draw++)
        {
            integers.Add(Utility.GenerateRandomIntBetween(2, 4));
            Assert.InRange(Utility.GenerateRandomFloatBetween(-1, 1), -1, 1);
            booleans.Add(Utility.GenerateBoolean());
        }
        // All three values appearing shows that the upper bound 4 is included.
        Assert.Equal(new[] { 2, 3, 4 }, integers);
        Assert.Equal(2, booleans.Count);
    }
}
