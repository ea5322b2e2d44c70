// Stand-in for the Unity engine, not Unity's code: vector maths; a Quaternion only carries Euler angles.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target + -current;
            float distance = (float)Math.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
            if (distance == 0 || distance <= maxDistanceDelta)
            {
                return target;
            }
            return current + toTarget * (maxDistanceDelta / distance);
        }

        /// <summary>
        /// Only this overload exists. It steps the spring exactly with Math.Exp, where Unity uses a
        /// polynomial approximation, clamps the speed and stops overshoot.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            // a critically damped spring, solved exactly over the frame
            float omega = 2 / smoothTime;
            float decay = (float)Math.Exp(-omega * Time.deltaTime);
            Vector3 offset = current + -target;
            Vector3 drift = (currentVelocity + offset * omega) * Time.deltaTime;
            currentVelocity = (currentVelocity + drift * -omega) * decay;
            return target + (offset + drift) * decay;
        }
    }

    public struct Quaternion
    {
        internal Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }
}
