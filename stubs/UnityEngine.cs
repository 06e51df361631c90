// A stand-in for the Unity engine: it draws, simulates and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Removal is immediate here, unlike Unity, which destroys the object only after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);

    /// <summary>
    /// The clone gets only the name and position here, with none of the original's components,
    /// unlike Unity, which copies the whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };

    // As in Unity, an object that has left the level, or a component of one, equals null.
    public static bool operator ==(Object a, Object b) => Engine.Alive(a) ? ReferenceEquals(a, b) : !Engine.Alive(b);

    public static bool operator !=(Object a, Object b) => !(a == b);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    public void Translate(Vector3 translation) => position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // A force acts for one 0.02 s step on a mass of 1.
    public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
}

public class AudioSource : Component
{
    public int plays;

    public void Play() => plays++;
}

public class Collider2D : Component
{
    public bool isTrigger;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

    public static GameObject Find(string name) => Engine.objects.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);

    public void SendMessage(string methodName, object value)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public static class Engine
{
    public static Action[] levels;
    public static List<GameObject> objects = new();
    internal static int pendingLevel = -1;
    static double time;
    static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new();

    public static void Load(int level)
    {
        pendingLevel = -1;
        objects.Clear();
        Application.loadedLevel = level;
        levels[level]();
        // Awake and Start reach only objects that exist when the level is built; unlike Unity,
        // objects made later by Instantiate never get them.
        Broadcast("Awake");
        Broadcast("Start");
    }

    public static void Frames(int count)
    {
        while (count-- > 0)
        {
            time += Time.deltaTime;
            Broadcast("Update");
            foreach (var waiting in routines.FindAll(waiting => time >= waiting.due))
            {
                routines.Remove(waiting);
                if (waiting.owner != null)
                {
                    Resume(waiting.owner, waiting.routine);
                }
            }
            Input.released = null;
            if (pendingLevel >= 0)
            {
                Load(pendingLevel);
            }
        }
    }

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Each yielded value must be a WaitForSeconds here; a yield of null, which Unity
            // treats as a one-frame wait, throws InvalidCastException in this stub.
            routines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
        }
    }

    internal static bool Alive(Object obj) => objects.Contains(obj as GameObject ?? (obj as Component)?.gameObject);

    static void Broadcast(string message)
    {
        foreach (GameObject gameObject in objects.FindAll(gameObject => gameObject.activeInHierarchy))
        {
            gameObject.SendMessage(message, null);
        }
    }
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new Vector2(0, 1);

    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 right => new Vector3(1, 0, 0);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    public static Quaternion identity => default;
}

public record WaitForSeconds(float seconds);

public enum KeyCode
{
    Space,
    A,
    Z
}

public static class Input
{
    public static HashSet<KeyCode> held = new();
    public static KeyCode? released;

    public static bool GetKey(KeyCode key) => held.Contains(key);

    public static bool GetKeyUp(KeyCode key) => released == key;
}

public static class Time
{
    public static float timeScale = 1;

    public static float deltaTime => timeScale / 60;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Debug
{
    public static void Log(object message) => Console.Error.WriteLine(message);
}

public static class Application
{
    public static int loadedLevel;
    public static bool quitCalled;

    public static void LoadLevel(int index) => Engine.pendingLevel = index;

    public static void Quit() => quitCalled = true;
}
