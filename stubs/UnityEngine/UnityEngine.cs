// A plain stand-in for the Unity engine: only what src/ and example/ call.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component;

public class Collider2D : Component;

public class SpriteRenderer : Component
{
    public Color color;
}

public class TrailRenderer : Component
{
    public Color startColor, endColor;
}

public class GameObject
{
    public string tag = "Untagged";
    public Transform transform = new();
    private readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Components without a method of that name are skipped silently here, whereas Unity's
            // SendMessage by default reports an error when no receiver is found.
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Transform
{
    public Vector3 position;

    public void Translate(Vector3 translation) => position += translation;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Color(float r, float g, float b, float a)
{
    public float r = r, g = g, b = b, a = a;
}

public enum KeyCode
{
    Space, UpArrow, DownArrow, RightArrow, LeftArrow
}

public static class Input
{
    // The keys the host holds down in this frame.
    public static readonly HashSet<KeyCode> keysHeld = new();

    public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

    /// <summary>
    /// This returns -1, 0 or 1 at once from the arrow keys, and any name but Horizontal reads the
    /// vertical arrows; Unity smooths GetAxis through its input manager's axis settings.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow) : Axis(KeyCode.UpArrow, KeyCode.DownArrow);

    private static float Axis(KeyCode positive, KeyCode negative) => (GetKey(positive) ? 1f : 0f) - (GetKey(negative) ? 1f : 0f);
}

public static class Time
{
    // Set by the host.
    public static float deltaTime, time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Collision2D
{
    public Collider2D collider;
    public GameObject gameObject => collider.gameObject;
}

public static class Physics2D
{
    private static readonly HashSet<(Collider2D, Collider2D)> ignored = new();

    public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
    {
        ignored.Add((collider1, collider2));
        ignored.Add((collider2, collider1));
    }

    public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) => ignored.Contains((collider1, collider2));
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}
