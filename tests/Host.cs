using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the host does: an empty scene, no keys held, half-second frames.
public abstract class Host
{
    protected Host()
    {
        SceneManager.LoadScene("test");
        Input.SetFrame(0, 0);
        Time.deltaTime = 0.5f;
        Time.time = 0;
    }

    protected static void Frame(GameObject obj, params KeyCode[] keys)
    {
        Input.SetFrame(0, 0, keys);
        obj.SendMessage("Update");
    }
}
