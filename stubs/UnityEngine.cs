// A plain stand-in for the Unity engine: just what the scripts, the example and the tests call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
global using Mathf = System.Math;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class NumericsExtensions
{
    extension(Vector3 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public float z => v.Z;
        public Vector3 normalized => Vector3.Normalize(v);
        public static Vector3 right => Vector3.UnitX;
    }

    extension(Quaternion q)
    {
        public float y => q.Y;
        public float w => q.W;
        public static Quaternion LookRotation(Vector3 forward) =>
            Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.X, forward.Z), -MathF.Asin(Vector3.Normalize(forward).Y), 0f);
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation { get; set => field = Quaternion.Normalize(value); } = Quaternion.Identity;
    public Vector3 up => Vector3.Transform(Vector3.UnitY, rotation);

    // Every body here turns about Y only, so it reads back as the yaw alone.
    public Vector3 eulerAngles
    {
        get => new Vector3(0f, 2f * MathF.Atan2(rotation.Y, rotation.W) / Deg, 0f);
        set => rotation = Quaternion.CreateFromYawPitchRoll(value.Y * Deg, value.X * Deg, value.Z * Deg);
    }

    private const float Deg = MathF.PI / 180f;
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class GameObject
{
    private readonly List<MonoBehaviour> components = [];
    public string tag;
    public Transform transform = new Transform();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string other) => tag == other;

    // Calls the method, private or not, on each component that has it, as the engine does.
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (MonoBehaviour c in components)
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
        }
    }
}

public enum ForceMode { Force, Impulse }

[Flags]
public enum RigidbodyConstraints { FreezeRotationX = 1, FreezeRotationZ = 2 }

// A body of mass 1, moved by the example.
public class Rigidbody : MonoBehaviour
{
    public Vector3 velocity;
    public Vector3 angularVelocity;
    /// <summary>
    /// freezeRotation and constraints are only stored here, whereas Unity keeps physics from
    /// turning a body about the frozen axes.
    /// </summary>
    public bool freezeRotation;
    public RigidbodyConstraints constraints;

    public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
        velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;

    public void AddRelativeForce(Vector3 force) => AddForce(Vector3.Transform(force, transform.rotation));
    public void AddTorque(Vector3 torque) => angularVelocity += torque * Time.deltaTime;
}

public static class Time
{
    /// <summary>
    /// This is a fixed 0.02 s on every call, whereas Unity gives the frame's time, or
    /// fixedDeltaTime inside FixedUpdate.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public enum KeyCode { Plus, Minus, KeypadPlus, KeypadMinus }

public static class Input
{
    // The keys held this frame, as typed: "wd+".
    public static string keysHeld = "";

    private static float Held(char key) => keysHeld.Contains(key) ? 1f : 0f;

    /// <summary>
    /// This jumps straight to -1, 0 or 1 and reads any name but Vertical as the a/d axis, whereas
    /// Unity eases its default keyboard axes and throws for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) =>
        axisName == "Vertical" ? Held('w') - Held('s') : Held('d') - Held('a');

    public static bool GetKey(KeyCode key) =>
        keysHeld.Contains(key is KeyCode.Plus or KeyCode.KeypadPlus ? '+' : '-');
}

public struct ContactPoint { public Vector3 point; }

public class Collision { public GameObject gameObject; public ContactPoint[] contacts; }
