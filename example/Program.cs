// The host's part: Unity would build the scenes and call the scripts; here this loop does, 60 frames a second.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Runs the example game without an engine: it loads the title scene, then loops, each turn
// advancing Time by a sixtieth of a second, feeding a fixed script of keys and mouse motion to
// Input.SetFrame, then sending Start once to each newly active object and Update to every active
// one. When the active scene's name has changed after a frame, it resets the frame count, then
// builds the level or, for any other scene, adds an exit object. In the level it prints positions
// every 30 frames. The loop ends only when Application.quitting fires and clears running.
bool running = true;
Application.quitting += () =>
{
    Console.WriteLine("quitting");
    running = false;
};
// Holds the objects that have already had Start, so an object that is deactivated and later
// reactivated is not started twice.
HashSet<GameObject> started = new HashSet<GameObject>();
GameObject boat = null;
GameObject[] enemies = null;
string scene = "title";
int frame = 0;
SceneManager.LoadScene(scene);
Console.WriteLine("scene: title");
// Created after LoadScene, because LoadScene clears the object list and would drop it.
new GameObject("Title").AddComponent<StartGame>();

while (running)
{
    frame++;
    Time.deltaTime = 1f / 60;
    Time.time += Time.deltaTime;
    // Frame restarts at 0 on each scene change; Space held on level frames 30 to 90 reads as down
    // only on 30 and as up on 91.
    KeyCode[] keys = scene == "title" && frame == 30 ? new[] { KeyCode.W }
        : scene == "lvl" && frame >= 30 && frame <= 90 ? new[] { KeyCode.Space }
        : scene == "lvl" && frame == 300 ? new[] { KeyCode.E }
        : scene == "EndGame" && frame == 30 ? new[] { KeyCode.Escape }
        : new KeyCode[0];
    float mouse = scene != "lvl" || frame > 20 ? 0 : frame <= 10 ? 1 : -1;
    Input.SetFrame(mouse, mouse / 2, keys);

    // A snapshot: objects made during this frame's messages wait for the next frame, and objects
    // cleared by a scene load still get this frame's Update.
    GameObject[] active = SceneManager.objects.Where(obj => obj.activeSelf).ToArray();
    foreach (GameObject obj in active)
    {
        if (started.Add(obj))
        {
            obj.SendMessage("Start");
        }
    }
    foreach (GameObject obj in active)
    {
        obj.SendMessage("Update");
    }

    if (SceneManager.GetActiveScene().name != scene)
    {
        scene = SceneManager.GetActiveScene().name;
        frame = 0;
        Console.WriteLine("scene: " + scene);
        if (scene == "lvl")
        {
            BuildLevel();
        }
        else
        {
            new GameObject("Exit").AddComponent<ExitScript>();
        }
    }
    else if (scene == "lvl" && frame % 30 == 0)
    {
        Console.WriteLine($"{Time.time:F1}s lantern {Show(enemies[0].GetComponent<EnemyAI>().flame)}, enemies {Show(enemies[0])} {Show(enemies[1])}, boat tilt {boat.transform.eulerAngles.z:F1}");
    }
}

// Unity's scene file for "lvl" is not written, so the level is built here, its fields set as the Inspector would.
void BuildLevel()
{
    GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
    camera.AddComponent<Camera>();
    camera.AddComponent<CameraMove>();
    camera.AddComponent<CursorScript>();
    camera.AddComponent<EndGame>();
    GameObject lantern = new GameObject("Lantern");
    lantern.AddComponent<LanternBehaviour>();
    lantern.SetActive(false);
    // thrown from the camera's own position, the lantern would have no direction away from it
    GameObject thrower = new GameObject("Thrower");
    thrower.transform.SetParent(camera.transform);
    thrower.transform.localPosition = new Vector3(0, 0, 1);
    thrower.AddComponent<AudioSource>();
    SendOutLantern send = thrower.AddComponent<SendOutLantern>();
    send.lantern = lantern;
    send.lanternSpeedMultiplier = 10;
    send.maxLanternSpeed = 8;
    boat = new GameObject("Boat");
    boat.transform.position = new Vector3(-8, 0, 5);
    BoatShift shift = boat.AddComponent<BoatShift>();
    shift.maxAngle = 10;
    shift.tipMultiplier = 5;
    enemies = new[] { Enemy(-10), Enemy(10) };
    // The stub's Raycast treats this collider as a unit cube at its position, so it spans z 14.5
    // to 15.5.
    GameObject raft = new GameObject("Raft") { tag = "Raft" };
    raft.AddComponent<Collider>();
    raft.transform.position = new Vector3(0, 0, 15);
}

GameObject Enemy(float x)
{
    GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
    enemy.transform.position = new Vector3(x, 0, 5);
    enemy.AddComponent<EnemyAI>().speed = 3;
    return enemy;
}

string Show(GameObject obj)
{
    return obj == null ? "-" : $"({obj.transform.position.x:F1}, {obj.transform.position.y:F1}, {obj.transform.position.z:F1})";
}
