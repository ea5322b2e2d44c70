/*
 * Each test exercises one of the level's interactive or environmental components in the host's
 * fresh scene, with its main camera and 0.5-second frames. Objects carry the tags each component
 * checks, such as Enemy, Crate, Raft and Lantern. Several tests switch tags between frames to show
 * which tag a branch needs. Angles are read back through eulerAngles, so a negative tilt appears
 * as 360 minus the tilt. Objects meant to be looked at are placed 15 units along +z from the
 * origin, where the main camera sits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BoatTests : Host
{
    [Fact]
    public void BoatShiftTipsTowardEnemiesUpToMaxAngle()
    {
        // Two enemies sit at positive x (5 and 6) and one at -5, so more of them are on the +x
        // side.
        foreach (float x in new[] { 5f, 6f, -5f })
        {
            new GameObject("Enemy") { tag = "Enemy" }.transform.position = new Vector3(x, 0, 0);
        }
        GameObject boat = new GameObject("Boat");
        BoatShift shift = boat.AddComponent<BoatShift>();
        shift.maxAngle = 10;
        shift.tipMultiplier = 4;
        // tipMultiplier 4 over a 0.5-second frame tips the boat 2 degrees, which reads as 358.
        Frame(boat);
        Assert.Equal(358, boat.transform.eulerAngles.z, 3);
        // Six frames at 2 degrees give 12, which reads as 348 and is past maxAngle 10 (below 350).
        // The next frame must turn the tilt back rather than keep it growing.
        for (int i = 0; i < 5; i++)
        {
            Frame(boat);
        }
        float tilt = boat.transform.eulerAngles.z;
        Frame(boat);
        Assert.True(boat.transform.eulerAngles.z > tilt && tilt < 350);
    }

    [Fact]
    public void ConstantSpinTurnsTenDegreesASecond()
    {
        GameObject obj = new GameObject("Spinner");
        obj.AddComponent<ConstantSpin>();
        // Ten degrees a second over a 0.5-second frame gives 5 degrees of yaw.
        Frame(obj);
        Assert.Equal(5, obj.transform.eulerAngles.y);
    }

    [Fact]
    public void CrateHoleDisableOpensForCratesOnly()
    {
        GameObject barrier = new GameObject("Barrier");
        GameObject hole = new GameObject("Hole");
        hole.AddComponent<CrateHoleDisable>().barrier = barrier;
        foreach (string tag in new[] { "Player", "Crate", "SlidingCrate" })
        {
            // The barrier is reactivated on each pass so every tag starts from the same state.
            // Only Player leaves it active; Crate and SlidingCrate deactivate it.
            barrier.SetActive(true);
            hole.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
            Assert.Equal(tag == "Player", barrier.activeSelf);
        }
    }

    [Fact]
    public void EndGameLoadsOnEWhileLookingAtTheRaft()
    {
        GameObject camera = Camera.main.gameObject;
        camera.AddComponent<EndGame>();
        GameObject raft = new GameObject("Raft") { tag = "Crate" };
        raft.transform.position = new Vector3(0, 0, 15);
        raft.AddComponent<Collider>();
        // The raft is 15 units straight ahead of the camera but still tagged Crate, so E here must
        // not end the game.
        Frame(camera, KeyCode.E);
        raft.tag = "Raft";
        // Now tagged Raft but with no E held, the scene must stay test; only the next frame with E
        // loads EndGame.
        Frame(camera);
        Assert.Equal("test", SceneManager.GetActiveScene().name);
        Frame(camera, KeyCode.E);
        Assert.Equal("EndGame", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ExitScriptQuitsOnEscape()
    {
        bool quit = false;
        // Quitting is observed through the Application.quitting event.
        Application.quitting += () => quit = true;
        GameObject obj = new GameObject("Exit");
        obj.AddComponent<ExitScript>();
        Frame(obj);
        Assert.False(quit);
        Frame(obj, KeyCode.Escape);
        Assert.True(quit);
    }

    [Fact]
    public void ExpandingLightGrowsAndTurnsBack()
    {
        GameObject obj = new GameObject("Light");
        Light light = obj.AddComponent<Light>();
        obj.AddComponent<ExpandingLight>().lightSpeed = 10;
        // Each frame moves the range by 10. It climbs to 30.1, falls back through 0.1 to -9.9,
        // then rises again, so the direction reverses after 30.1 and after -9.9.
        foreach (float range in new[] { 10.1f, 20.1f, 30.1f, 20.1f, 10.1f, 0.1f, -9.9f, 0.1f })
        {
            Frame(obj);
            Assert.Equal(range, light.range, 3);
        }
    }

    [Fact]
    public void HealthRestartsTheLevelWhenEnemiesUseItUp()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Health>().maxHealth = 2;
        // Start is sent by hand because this test never calls Frame.
        player.SendMessage("Start");
        Collision enemy = new Collision { transform = new GameObject("Enemy") { tag = "Enemy" }.transform };
        // An untagged wall does not count. The first Enemy hit leaves the player in place, and the
        // second removes it.
        player.SendMessage("OnCollisionEnter", new Collision { transform = new GameObject("Wall").transform });
        player.SendMessage("OnCollisionEnter", enemy);
        Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
        player.SendMessage("OnCollisionEnter", enemy);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
        // The active scene is still named test, the scene the host loaded.
        Assert.Equal("test", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PushableCratesPushesAwayFromThePlayer()
    {
        GameObject player = new GameObject("Player");
        GameObject crate = new GameObject("Crate") { tag = "Crate" };
        crate.transform.position = new Vector3(0, 0, 15);
        crate.AddComponent<Collider>();
        Rigidbody body = crate.AddComponent<Rigidbody>();
        crate.AddComponent<PushableCrates>().player = player;
        // E is pressed while the crate is still tagged Crate; nothing is asserted yet.
        Frame(crate, KeyCode.E);
        crate.tag = "SlidingCrate";
        // Once retagged SlidingCrate, a frame without E leaves z velocity at 0, so the tag alone
        // does not push.
        Frame(crate);
        Assert.Equal(0, body.velocity.z);
        Frame(crate, KeyCode.E);
        // With the player at the origin and the crate at z 15, E gives a z velocity of 100, away
        // from the player.
        Assert.Equal(100, body.velocity.z);
        // Once the player is at z 20, past the crate, the next E leaves z velocity at 0.
        player.transform.position = new Vector3(0, 0, 20);
        Frame(crate);
        Frame(crate, KeyCode.E);
        Assert.Equal(0, body.velocity.z);
        Frame(crate);
        // A crate with no player assigned must handle E without throwing, since any exception
        // fails the test.
        Frame(new GameObject("Other").AddComponent<PushableCrates>().gameObject, KeyCode.E);
    }

    [Fact]
    public void RockingMotionTurnsBackAfterMaxTime()
    {
        GameObject obj = new GameObject("Boat");
        RockingMotion rocking = obj.AddComponent<RockingMotion>();
        rocking.maxTime = 1;
        rocking.tipMultiplier = 10;
        // tipMultiplier 10 over a 0.5-second frame tips 5 degrees per frame. After two frames
        // (maxTime 1 second) the tilt is 10; the third frame reads 10 again as the direction
        // turns, and the fourth returns to 5.
        foreach (float tilt in new[] { 5f, 10f, 10f, 5f })
        {
            Frame(obj);
            Assert.Equal(tilt, obj.transform.eulerAngles.z);
        }
    }

    [Fact]
    public void SecretBookcaseSwingsAboutY()
    {
        GameObject obj = new GameObject("Secret");
        GameObject bookcase = new GameObject("Bookcase");
        bookcase.transform.SetParent(obj.transform);
        obj.AddComponent<SecretBookcase>().fallSpeed = 10;
        // The first frame runs Start before the trigger. After OnTriggerEnter, fallSpeed 10 over
        // 0.5 seconds turns the child 5 degrees about y.
        Frame(obj);
        obj.SendMessage("OnTriggerEnter");
        Frame(obj);
        Assert.Equal(5, bookcase.transform.eulerAngles.y);
    }

    [Fact]
    public void BookshelfFallTipsOverAboutX()
    {
        GameObject obj = new GameObject("Shelf");
        GameObject bookshelf = new GameObject("Bookshelf");
        bookshelf.transform.SetParent(obj.transform);
        obj.AddComponent<BookshelfFall>().fallSpeed = 10;
        Frame(obj);
        obj.SendMessage("OnTriggerEnter");
        // This is the same sequence as the bookcase, but the child turns about x.
        Frame(obj);
        Assert.Equal(5, bookshelf.transform.eulerAngles.x);
    }

    [Fact]
    public void SendOutLanternThrowsAChargedLanternAndSendsTheEnemies()
    {
        GameObject prefab = new GameObject("Lantern") { tag = "Lantern" };
        prefab.AddComponent<LanternBehaviour>();
        prefab.SetActive(false);
        EnemyAI enemy = new GameObject("Enemy") { tag = "Enemy" }.AddComponent<EnemyAI>();
        GameObject thrower = new GameObject("Thrower");
        thrower.transform.position = new Vector3(0, 0, 1);
        AudioSource sound = thrower.AddComponent<AudioSource>();
        SendOutLantern send = thrower.AddComponent<SendOutLantern>();
        send.lantern = prefab;
        send.lanternSpeedMultiplier = 10;
        send.maxLanternSpeed = 8;
        // Space is held for two frames and released on the third, which throws a lantern, plays
        // the sound and sets the enemy moving.
        Frame(thrower, KeyCode.Space);
        Frame(thrower, KeyCode.Space);
        Frame(thrower);
        Assert.True(sound.isPlaying);
        Assert.True(enemy.startMoving);
        // enemy.flame is the spawned lantern, not the inactive prefab.
        GameObject lantern = enemy.flame;
        Frame(lantern);
        // The lantern's first frame moves it from z 1 to z 5: 4 units in 0.5 seconds, a speed of
        // 8, which equals maxLanternSpeed. One second of holding times multiplier 10 would give
        // 10.
        Assert.Equal(5, lantern.transform.position.z);
        // A second throw must leave exactly one active Lantern-tagged object, the enemy's current
        // flame; the inactive prefab is not returned.
        Frame(thrower, KeyCode.Space);
        Frame(thrower);
        Assert.Equal(new[] { enemy.flame }, GameObject.FindGameObjectsWithTag("Lantern"));
    }

    [Fact]
    public void SlidingCouchReversesOnEWhileLookedAt()
    {
        GameObject couch = new GameObject("Couch") { tag = "Crate" };
        couch.transform.position = new Vector3(0, 0, 15);
        couch.AddComponent<Collider>();
        Rigidbody body = couch.AddComponent<Rigidbody>();
        couch.AddComponent<SlidingCouch>().acceleration = 2;
        // Tagged Crate and 15 units ahead, E gives acceleration 2 over 0.5 seconds, so a z
        // velocity of 1.
        Frame(couch, KeyCode.E);
        Assert.Equal(1, body.velocity.z);
        // After retagging to SlidingObject, a frame without E and then one with E still leave z
        // velocity at 1.
        couch.tag = "SlidingObject";
        Frame(couch);
        Frame(couch, KeyCode.E);
        Assert.Equal(1, body.velocity.z);
    }
}
