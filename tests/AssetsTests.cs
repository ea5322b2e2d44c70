/*
 * Each test builds bare GameObjects, attaches one gameplay component and drives it, then asserts
 * on transforms, physics, rendering, cursor or scene state. The component is driven either by the
 * host's Frame or by sending Start or Update directly. Trigger messages are sent by hand with
 * tagged colliders, so the tag decides which branch runs. The host's 0.5-second deltaTime turns
 * rates into per-frame steps; for example, speed 4 moves 2 units a frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AssetsTests : Host
{
    [Fact]
    public void StartGameLoadsLvlOnAnyKey()
    {
        GameObject title = new GameObject("Title");
        title.AddComponent<StartGame>();
        // The first frame runs Start and Update with no key held, so the scene must stay the
        // host's test scene.
        Frame(title);
        Assert.Equal("test", SceneManager.GetActiveScene().name);
        // Any key counts here; W is just one held key.
        Frame(title, KeyCode.W);
        Assert.Equal("lvl", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CameraMoveTurnsBodyAndTiltsCamera()
    {
        GameObject body = new GameObject("Body");
        body.AddComponent<CameraMove>();
        // Update is sent directly, so Start never runs. The input values 3 and 1 must give the
        // body a yaw of 6 degrees and the main camera a pitch of -2, which eulerAngles reports as
        // 358 because it wraps into 0 to 360.
        Input.SetFrame(3, 1);
        body.SendMessage("Update");
        Assert.Equal(6, body.transform.eulerAngles.y);
        Assert.Equal(358, Camera.main.transform.eulerAngles.x);
    }

    [Fact]
    public void CursorScriptHidesAndLocksCursor()
    {
        GameObject obj = new GameObject("Cursor");
        obj.AddComponent<CursorScript>();
        obj.SendMessage("Start");
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void EnemyAIMovesToFlameOnceStarted()
    {
        GameObject flame = new GameObject("Flame");
        flame.transform.position = new Vector3(0, 0, 3);
        GameObject obj = new GameObject("Enemy");
        EnemyAI enemy = obj.AddComponent<EnemyAI>();
        enemy.flame = flame;
        enemy.speed = 4;
        // startMoving is still false, so the enemy stays at z 0 even though Frame runs.
        Frame(obj);
        Assert.Equal(0, obj.transform.position.z);
        enemy.startMoving = true;
        // Speed 4 over a 0.5-second frame moves 2 units toward the flame at z 3.
        Frame(obj);
        Assert.Equal(2, obj.transform.position.z);
        // A full step would reach z 4, so the move must stop at the flame's z 3 instead of
        // overshooting.
        Frame(obj);
        Assert.Equal(3, obj.transform.position.z);
    }

    [Fact]
    public void ReverseNormalsTurnsMeshInsideOut()
    {
        Mesh mesh = new Mesh { normals = new[] { new Vector3(0, 1, 0) } };
        mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
        mesh.SetTriangles(new[] { 3, 4, 5, 6, 7, 8 }, 1);
        GameObject obj = new GameObject("Room");
        obj.AddComponent<MeshFilter>().mesh = mesh;
        MeshCollider collider = obj.AddComponent<MeshCollider>();
        obj.AddComponent<ReverseNormals>();
        // The normal's y must go from 1 to -1. In each of the three triangles the first two
        // indices swap, so 0,1,2 becomes 1,0,2, reversing the winding. The collider must hold this
        // same mesh instance.
        obj.SendMessage("Start");
        Assert.Equal(-1, mesh.normals[0].y);
        Assert.Equal(new[] { 1, 0, 2 }, mesh.GetTriangles(0));
        Assert.Equal(new[] { 4, 3, 5, 7, 6, 8 }, mesh.GetTriangles(1));
        Assert.Same(mesh, collider.sharedMesh);
    }

    [Fact]
    public void InvisibilityShowsOnSonarAndFades()
    {
        GameObject obj = new GameObject("Ghost");
        Material material = obj.AddComponent<Renderer>().material;
        material.color.a = 1;
        obj.AddComponent<Invisibility>();
        // Start and the first Update leave alpha at 0 even though it began at 1.
        Frame(obj);
        Assert.Equal(0, material.color.a);
        // A Player-tagged collider must not reveal the object.
        obj.SendMessage("OnTriggerEnter", new GameObject("Player") { tag = "Player" }.AddComponent<Collider>());
        Frame(obj);
        Assert.Equal(0, material.color.a);
        obj.SendMessage("OnTriggerEnter", new GameObject("Sonar") { tag = "Sonar" }.AddComponent<Collider>());
        Frame(obj);
        // After a Sonar-tagged hit, one frame leaves alpha at 0.99, checked to three decimals.
        Assert.Equal(0.99f, material.color.a, 3);
    }

    [Fact]
    public void LanternFliesAwayUntilItTouchesSomething()
    {
        GameObject obj = new GameObject("Lantern");
        obj.transform.position = new Vector3(0, 0, 1);
        obj.AddComponent<LanternBehaviour>().SetSpeed(4, new Vector3(0, 0, 0));
        // SetSpeed(4, ...) with a 0.5-second frame moves 2 units, from z 1 to z 3.
        Frame(obj);
        Assert.Equal(3, obj.transform.position.z);
        // Any collider, even an untagged wall, stops it, so the next frame leaves z at 3.
        obj.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        Frame(obj);
        Assert.Equal(3, obj.transform.position.z);
    }

    [Fact]
    public void MoveWalksAlongTheBodyWithFootsteps()
    {
        GameObject obj = new GameObject("Player");
        obj.transform.Rotate(new Vector3(0, 45, 0));
        Rigidbody body = obj.AddComponent<Rigidbody>();
        AudioSource steps = obj.AddComponent<AudioSource>();
        obj.AddComponent<Move>().speed = 5;
        // At 45 degrees of yaw, forward is (0.707, 0, 0.707) and right is (0.707, 0, -0.707). W
        // plus D sums to (1.414, 0, 0), which must be scaled to length 1 and then by speed 5,
        // giving x 5 and z 0 rather than 7.07. The y velocity is expected at -50 whatever the
        // input.
        Frame(obj, KeyCode.W, KeyCode.D);
        Assert.Equal(5, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.z, 3);
        Assert.Equal(-50, body.velocity.y);
        Assert.True(steps.isPlaying);
        // All four keys cancel out, so horizontal velocity is zero.
        Frame(obj, KeyCode.W, KeyCode.D, KeyCode.S, KeyCode.A);
        Assert.Equal(0, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.z, 3);
        // With no key held, the footstep audio must stop.
        Frame(obj);
        Assert.False(steps.isPlaying);
    }

    [Fact]
    public void PlayerMoveStepsAlongTheAxes()
    {
        GameObject obj = new GameObject("Player");
        obj.AddComponent<PlayerMove>().speed = 2;
        // Unlike Move, the diagonal is not normalized: speed 2 over 0.5 seconds gives a full 1
        // unit on each axis.
        Frame(obj, KeyCode.W, KeyCode.D);
        Assert.Equal(new Vector3(1, 0, 1), obj.transform.position);
        Frame(obj, KeyCode.A, KeyCode.S);
        Assert.Equal(new Vector3(0, 0, 0), obj.transform.position);
    }

    [Fact]
    public void ThrowLightGlidesAwayAndComesBack()
    {
        Transform camera = Camera.main.transform;
        camera.position = new Vector3(2, 0, 0);
        camera.Rotate(new Vector3(0, 30, 0));
        GameObject light = new GameObject("Light");
        light.transform.SetParent(camera);
        light.AddComponent<ThrowLight>();
        Frame(light);
        // The camera is yawed 30 degrees, yet the light sits at the camera position plus (0, -0.5,
        // 1) in world axes, not rotated. The light's own yaw still follows the camera's 30.
        Assert.Equal(new Vector3(2, -0.5f, 1), light.transform.position);
        Assert.Equal(30, light.transform.eulerAngles.y);
        // After Space and 20 more frames, the light's z has moved from 1 to about 1.87, checked to
        // two decimals.
        Frame(light, KeyCode.Space);
        for (int i = 0; i < 20; i++)
        {
            Frame(light);
        }
        Assert.Equal(1.87f, light.transform.position.z, 2);
        camera.position = new Vector3(4, 0, 0);
        // After the camera moves to x 4, Space leaves the light as the camera's first child, at
        // the new camera position plus the same offset.
        Frame(light, KeyCode.Space);
        Assert.Same(light.transform, camera.GetChild(0));
        Assert.Equal(new Vector3(4, -0.5f, 1), light.transform.position);
    }

    [Fact]
    public void TriggerPromptShowsForThePlayerForTenSeconds()
    {
        GameObject canvas = new GameObject("Canvas");
        GameObject label = new GameObject("Label");
        label.transform.SetParent(canvas.transform);
        Text text = label.AddComponent<Text>();
        text.enabled = false;
        GameObject prompt = new GameObject("Prompt");
        TriggerPrompt trigger = prompt.AddComponent<TriggerPrompt>();
        trigger.canvas = canvas.AddComponent<Canvas>();
        trigger.String = "Press E";
        // These trigger messages arrive before any Frame, so they run before Start. An
        // Enemy-tagged collider must leave the label hidden.
        prompt.SendMessage("OnTriggerEnter", new GameObject("Enemy") { tag = "Enemy" }.AddComponent<Collider>());
        Assert.False(text.enabled);
        prompt.SendMessage("OnTriggerEnter", new GameObject("Player") { tag = "Player" }.AddComponent<Collider>());
        Assert.True(text.enabled);
        Assert.Equal("Press E", text.text);
        // The player entered at Time.time 0. At 9.9 the prompt stays active; at 10 the label is
        // hidden and the prompt object deactivated.
        Time.time = 9.9f;
        Frame(prompt);
        Assert.True(prompt.activeSelf);
        Time.time = 10;
        Frame(prompt);
        Assert.False(text.enabled);
        Assert.False(prompt.activeSelf);
    }
}
