// Stand-in for the Unity engine, not Unity's code: the host sets each frame's time, keys and mouse.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        W, A, S, D, E, Space, Escape
    }

    public enum CursorLockMode
    {
        None, Locked, Confined
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> before = new HashSet<KeyCode>();
        private static float mouseX;
        private static float mouseY;

        public static void SetFrame(float mouseX, float mouseY, params KeyCode[] keys)
        {
            Input.mouseX = mouseX;
            Input.mouseY = mouseY;
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool anyKeyDown => !held.IsSubsetOf(before);
        /// <summary>
        /// Any axis name but "Mouse X" reads the mouse Y value here, while Unity reports an error
        /// for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : mouseY;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
        public static bool GetKeyUp(string name) => GetKeyUp(Enum.Parse<KeyCode>(name, true));
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }
    }
}
