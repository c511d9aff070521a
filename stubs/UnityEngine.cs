// Stands in for the Unity engine.
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { UpArrow, LeftArrow, RightArrow }

public static class Input
{
    public static HashSet<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Time
{
    /// <summary>
    /// This is writable so Main can set the clock, but Unity's Time.time is read-only.
    /// </summary>
    public static float time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Object
{
    public string name;
}

public class ParticleSystem : Object
{
    public void Play() => Console.WriteLine(name + " plays");

    public void Stop() => Console.WriteLine(name + " stops");
}

public class AudioClip : Object { }

public class GameObject
{
    public string tag;
    public List<Component> components = new();

    // As a scene file would: effects and clips get placeholders named after their fields.
    public GameObject(params Type[] types)
    {
        SceneManager.objects.Add(this);
        foreach (var type in types)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.IsDefined(typeof(SerializeField)) && Activator.CreateInstance(field.FieldType) is Object placeholder)
                {
                    placeholder.name = field.Name;
                    field.SetValue(component, placeholder);
                }
            }
        }
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null) =>
        components.OfType<MonoBehaviour>().ToList().ForEach(script => script.Receive(methodName, value));
}

public class Component
{
    public GameObject gameObject;

    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static List<(float due, Action call)> invokes = new();

    public static T FindObjectOfType<T>() => SceneManager.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

    public void Invoke(string methodName, float time) => invokes.Add((Time.time + time, () => Receive(methodName)));

    /// <summary>
    /// A missing method does nothing here, while Unity's SendMessage logs an error by default.
    /// </summary>
    public void Receive(string methodName, object value = null) => GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        ?.Invoke(this, value == null ? null : new[] { value });
}

public class AudioSource : Component
{
    AudioClip clip;

    public void PlayOneShot(AudioClip clip)
    {
        this.clip = clip;
        Console.WriteLine(clip.name + " sounds");
    }

    public void Pause() => Console.WriteLine(clip?.name + " pauses");
}

public class Rigidbody2D : Component
{
    public float angularVelocity;

    /// <summary>
    /// This adds torque straight to angular velocity, unlike Unity, where physics turns torque into
    /// spin through the body's inertia.
    /// </summary>
    public void AddTorque(float torque) => angularVelocity += torque;
}

public class SurfaceEffector2D : Component
{
    public float speed;
}

public class Collider2D : Component { }

public class Collision2D { }
