// Stand-in for the Unity engine, not Unity's code: physics, rendering, sound and UI keep plain state; nothing is simulated or drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
    }

    public class Collision
    {
        public Transform transform;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Every active object with a Collider counts as an axis-aligned unit cube at its position,
        /// ignoring shape, scale, rotation and distance, where Unity tests the real collider
        /// shapes.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            float[] along = { direction.x, direction.y, direction.z };
            foreach (GameObject obj in SceneManager.objects)
            {
                Collider collider = obj.GetComponent<Collider>();
                if (!obj.activeSelf || collider == null)
                {
                    continue;
                }
                Vector3 offset = origin + -obj.transform.position;
                float[] from = { offset.x, offset.y, offset.z };
                float enter = 0;
                float exit = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float a = (-0.5f - from[i]) / along[i];
                    float b = (0.5f - from[i]) / along[i];
                    enter = Math.Max(enter, Math.Min(a, b));
                    exit = Math.Min(exit, Math.Max(a, b));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public enum ForceMode
    {
        Impulse, Acceleration
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float maxAngularVelocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            // Impulse adds the force straight to velocity, as Unity does only for a mass of 1.
            // Nothing moves the transform by this velocity, unlike Unity physics.
            velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();
    }

    public class Light : Behaviour
    {
        public float range;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Color color;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public class Mesh
    {
        private Vector3[] vertexNormals = new Vector3[0];
        private Dictionary<int, int[]> submeshes = new Dictionary<int, int[]>();

        public Vector3[] normals
        {
            get => (Vector3[])vertexNormals.Clone();
            set => vertexNormals = value;
        }

        public int subMeshCount => submeshes.Count;
        public int[] GetTriangles(int submesh) => (int[])submeshes[submesh].Clone();
        public void SetTriangles(int[] triangles, int submesh) => submeshes[submesh] = triangles;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class RenderTexture
    {
    }

    public static class Graphics
    {
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
        {
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Canvas : Behaviour
    {
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
