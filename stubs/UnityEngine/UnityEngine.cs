// A plain stand-in for Unity's engine: what the scripts call, and what a host drives them with ("engine's part").
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 zero => default;
    public float magnitude => MathF.Sqrt(Dot(this, this));
    /// <summary>
    /// Only an exact zero magnitude is returned unchanged here, unlike Unity, which returns zero
    /// for any magnitude below about 0.00001.
    /// </summary>
    public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    /// <summary>
    /// The comparison is exact here, unlike Unity, where vectors closer than about 0.00001 count as
    /// equal.
    /// </summary>
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Ray
{
    public Vector3 origin, direction;
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Random
{
    public static int Range(int minimum, int maximum) => System.Random.Shared.Next(minimum, maximum);
    /// <summary>
    /// The maximum is never returned here, unlike Unity's float Range, which includes it.
    /// </summary>
    public static float Range(float minimum, float maximum) => minimum + System.Random.Shared.NextSingle() * (maximum - minimum);
}

public enum KeyCode { Mouse0 }

public static class Input
{
    public static Vector3 mousePosition;
    public static readonly HashSet<KeyCode> heldKeys = new(); // engine's part

    public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
}

public class Transform
{
    public Vector3 localPosition;
}

public class GameObject
{
    internal static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string name, tag = "Untagged";
    public readonly Transform transform = new();

    // engine's part
    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        // No Awake is called here, unlike Unity, which calls Awake during AddComponent.
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Collider : Component
{
}

public class MonoBehaviour : Component
{
    static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new();

    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(IEnumerator routine)
    {
        // What a routine yields is ignored here, unlike Unity, which honours waits such as
        // WaitForSeconds; each routine resumes once per ResumeCoroutines call.
        if (routine.MoveNext()) coroutines.Add((this, routine));
    }

    public void StopAllCoroutines() => coroutines.RemoveAll(c => c.owner == this);

    // engine's part: once a frame
    public static void ResumeCoroutines() => coroutines.RemoveAll(c => !c.routine.MoveNext());
}

public class Animator : Component
{
    readonly Dictionary<string, object> parameters = new();

    public void SetInteger(string name, int value) => parameters[name] = value;
    public void SetBool(string name, bool value) => parameters[name] = value;
    // engine's part
    public int GetInteger(string name) => (int)parameters[name];
    public bool GetBool(string name) => (bool)parameters[name];
}

public class NavMeshAgent : Component
{
    public Vector3 velocity, destination;
    public float speed;
    public bool updateRotation;

    // engine's part: one frame, straight to destination
    public void Simulate(float deltaTime)
    {
        Vector3 offset = destination - transform.localPosition;
        bool arrives = offset.magnitude <= speed * deltaTime;
        velocity = arrives ? new Vector3() : offset.normalized * speed;
        transform.localPosition = arrives ? destination : transform.localPosition + velocity * deltaTime;
    }
}

public class Camera : Component
{
    public static Camera main => (Camera)GameObject.scene.Find(o => o.tag == "MainCamera")?.GetComponent(typeof(Camera));

    // 800 × 600 pixels, 60 to a unit, centred under the camera.
    public Ray ScreenPointToRay(Vector3 point) =>
        new Ray { origin = transform.localPosition + new Vector3((point.x - 400) / 60, 0, (point.y - 300) / 60), direction = new Vector3(0, -1, 0) };
}
