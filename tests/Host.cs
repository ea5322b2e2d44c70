using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the host does: a new scene with only its main camera, no keys held, half-second frames.
public abstract class Host
{
    private HashSet<GameObject> started = new HashSet<GameObject>();

    protected Host()
    {
        SceneManager.LoadScene("test");
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Input.SetFrame(0, 0);
        Time.deltaTime = 0.5f;
        Time.time = 0;
    }

    // one frame with these keys held: Start on the object's first frame, then Update
    protected void Frame(GameObject obj, params KeyCode[] keys)
    {
        Input.SetFrame(0, 0, keys);
        if (started.Add(obj))
        {
            obj.SendMessage("Start");
        }
        obj.SendMessage("Update");
    }
}
