// A plain stand-in for the Unity engine, which can't run here: only the members that src/ calls.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public enum Color { black, white }

public class Material { public Color color; }

public enum KeyCode { A, B, D, S, Space }

public static class Input
{
    // The keys pressed in this frame; the host sets them.
    public static HashSet<KeyCode> keys = new();
    /// <summary>
    /// Ignores axisName and always returns D minus A, whereas Unity reads the named axis.
    /// </summary>
    public static float GetAxisRaw(string axisName) => (keys.Contains(KeyCode.D) ? 1 : 0) - (keys.Contains(KeyCode.A) ? 1 : 0);
    public static bool GetButton(string buttonName) => keys.Contains(KeyCode.Space);
    /// <summary>
    /// True in any frame the key is listed, not only in the frame it went down as in Unity.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

public static class Time { public static float deltaTime; }

public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(component => component is T);
    // There is no hierarchy: it looks at the object itself.
    public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class SkinnedMeshRenderer : Component { public Material[] materials; }

public class Transform
{
    public Vector3 position;
    // Nothing is drawn: only which way along x it faces, -1 or 1.
    public int facing = 1;

    public void LookAt(Vector3 target)
    {
        if (target.x != position.x)
        {
            facing = Math.Sign(target.x - position.x);
        }
    }
}

public class CharacterController : Collider
{
    public bool enabled = true;
    public bool isGrounded;

    public void Move(Vector3 motion)
    {
        if (enabled)
        {
            transform.position += motion;
        }
        // Ground here is the plane y = 0, whereas Unity finds ground by collision.
        isGrounded = transform.position.y <= 0;
        if (isGrounded)
        {
            transform.position.y = 0;
        }
    }
}

public class Animator : Component
{
    public Dictionary<string, bool> bools = new();
    // The triggers fired in this frame; the host clears them.
    public List<string> triggers = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public void SetTrigger(string name) => triggers.Add(name);
}
