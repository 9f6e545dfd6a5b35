using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and GameManager are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a fresh scene, with the game's static state as it is when the game launches.
public abstract class GameTest
{
    protected GameTest()
    {
        Host.NewScene();
        // Every static field is cleared, and then every static constructor is run again, so each
        // test starts from launch values. Constants cannot be set and readonly fields are left to
        // their initializers. For a value type, null sets the default, e.g. 0 for an int.
        foreach (Type type in typeof(GameManager).Assembly.GetTypes())
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
            // Open generic types are skipped because their type initializer cannot be invoked.
            if (type.TypeInitializer != null && !type.ContainsGenericParameters) type.TypeInitializer.Invoke(null, null);
        }
    }

    protected static GameObject Make(string name, params Type[] types)
    {
        return new GameObject(name, types);
    }

    // The z angle in (-180, 180].
    protected static float Z(GameObject go)
    {
        float z = go.transform.eulerAngles.z;
        // For example, 350° gives -10 and 180° stays 180, so a turn through 0 reads as one
        // continuous range.
        return z > 180 ? z - 360 : z;
    }

    // The sound and particle objects the scripts pick at random: Down1-3, Up1-4, TaskS1-6, Front1-7, Task1-11.
    protected static void Sounds()
    {
        // One pass up to 11 makes all five series. For example, i = 5 makes TaskS5, Front5 and
        // Task5 but no Down or Up.
        for (int i = 1; i <= 11; i++)
        {
            if (i <= 3) Make("Down" + i, typeof(AudioSource));
            if (i <= 4) Make("Up" + i, typeof(AudioSource));
            if (i <= 6) Make("TaskS" + i, typeof(ParticleSystem));
            if (i <= 7) Make("Front" + i, typeof(AudioSource));
            Make("Task" + i, typeof(AudioSource));
        }
    }
}
