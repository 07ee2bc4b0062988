// A plain stand-in for the Unity engine, not Unity itself: its values, random numbers, clock and input.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>Holds a turn as Euler angles in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => source.Next(min, max);

        /// <summary>Between the two bounds, either end included, in whichever order they come.</summary>
        public static float Range(float min, float max) => min + (max - min) * source.Next(0x1000001) / 0x1000000;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>Seconds since the program started.</summary>
        public static float time { get; internal set; }
        /// <summary>Seconds since the scene was loaded.</summary>
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        /// <summary>The host's part: what its keys give an axis for the coming frame.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
