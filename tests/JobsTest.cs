/*
 * xUnit tests that build the example scene and drive it through the Player frame loop, then check
 * what the scene's scripts did. Build redirects the console into a log, sets the platform, clears
 * the scene, rebuilds it and places one extra Ball clone at the origin carrying a Receiver. The
 * Receiver counts each Clicked message it gets. Player, Input and Application are static, so each
 * test rebuilds before acting. Assertions read component fields, scene objects and the captured
 * console text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Receiver : MonoBehaviour {
    public int calls;
    public void Clicked(int value) { calls++; }
}

public class JobsTest {
    StringWriter log = new();
    GameObject Find(string name) => Player.scene.Find(g => g.name == name);
    Receiver Build(RuntimePlatform platform) {
        Console.SetOut(log);
        Application.platform = platform;
        Player.scene.Clear();
        Scene.Build();
        var ball = UnityEngine.Object.Instantiate(Find("Ball"), new Vector3(0, 0, 0), Quaternion.identity);
        return ((GameObject)ball).AddComponent<Receiver>();
    }
    [Fact]
    public void ClickSendsClickedToTheBallUnderIt() {
        var ball = Build(RuntimePlatform.WindowsPlayer);
        // Pixel (400,300) maps to world (0,0): k = 5/600, x = (800-800)k and y = (600-600)k, so it
        // falls inside the 1x1 Collider2D of the clone at the origin.
        Scene.Click(400, 300);
        Assert.Equal(1, ball.calls);
        Assert.Contains("Ball(Clone)", log.ToString());
    }
    [Fact]
    public void HeldTouchOtherPlatformAndEmptySpaceSendNothingMore() {
        foreach (var platform in new[] { RuntimePlatform.Android, RuntimePlatform.LinuxPlayer }) {
            var ball = Build(platform);
            Input.touches = new[] { new Touch { position = new Vector2(400, 300), phase = TouchPhase.Began } };
            Scene.Click(400, 300);
            // This Frame marks the touch Stationary, so expecting one call on Android means the
            // held touch is not counted again; LinuxPlayer expects none.
            Player.Frame(0.02f);
            Assert.Equal(platform == RuntimePlatform.Android ? 1 : 0, ball.calls);
        }
        var missed = Build(RuntimePlatform.WindowsPlayer);
        // Pixel (0,0) maps to world (-6.67, -5), outside every collider, so no call is expected
        // and Null is logged.
        Scene.Click(0, 0);
        Assert.Equal(0, missed.calls);
        Assert.Contains("Null", log.ToString());
    }
    [Fact]
    public void SpawnerDropsBallsInsideItsInsetBoundsFasterUntil180() {
        Build(RuntimePlatform.WindowsPlayer);
        // 1500 frames of 0.02 s is 30 s of Player time.
        for (int i = 0; i < 1500; i++) Player.Frame(0.02f);
        var spawn = Find("Spawner").GetComponent<spawnScript>();
        Assert.Contains(spawn.bola_ma_Random, new object[] { 1, 2 });
        var clones = Player.scene.FindAll(g => g.name.EndsWith("(Clone)") && g.transform.position.y == 4);
        Assert.InRange(clones.Count, 18, 26);
        Assert.Equal(2, clones.GroupBy(g => g.name).Count());
        // The spawner is 2*5*800/600 ≈ 13.33 units wide (half 6.67), but x is expected within a
        // narrower ±6.47.
        Assert.All(clones, g => Assert.InRange(g.transform.position.x, -6.47f, 6.47f));
        Assert.Contains("Tempo de Spawn", log.ToString());
        // At time 180 addEnemy is expected to fix spawnTime at 0.5 and advance time by 0.15 to
        // 0.5.
        spawn.time = 180;
        spawn.addEnemy();
        Assert.Equal(0.5f, spawn.spawnTime);
        Assert.InRange(spawn.time, 180.15f, 180.5f);
    }
    [Fact]
    public void GroundKeepsGravityOff() {
        Build(RuntimePlatform.WindowsPlayer);
        var body = Find("Ground").GetComponent<Rigidbody>();
        Player.Frame(0.02f);
        Assert.False(body.useGravity);
        // Turning gravity back on between frames checks that the Ground script clears it on every
        // frame, not only at Start.
        body.useGravity = true;
        Player.Frame(0.02f);
        Assert.False(body.useGravity);
    }
}
