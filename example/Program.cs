// The start, in the engine's place: builds the scene, runs it for SECONDS, then clicks once at each pixel X,Y.
using System.Linq;
using UnityEngine;

Scene.Build();
// Steps the scene in fixed 0.02 s frames until the first argument's seconds have passed, so 1
// second gives about 50 frames.
for (float t = 0, end = float.Parse(args[0]); t < end; t += 0.02f) Player.Frame(0.02f);
// Each later argument is an "x,y" pixel pair, clicked in order after the run.
foreach (var xy in args.Skip(1).Select(a => a.Split(','))) Scene.Click(float.Parse(xy[0]), float.Parse(xy[1]));

public static class Scene {
    public static void Build() {
        var camera = Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("Input").AddComponent<Clicked>();
        var ground = new GameObject("Ground");
        ground.AddComponent<Rigidbody>();
        ground.AddComponent<terra>();
        var spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(0, 4, 0);
        // The spawner's width spans the camera view: 2*5*800/600 ≈ 13.33 world units with the
        // stub's defaults.
        spawner.AddComponent<Renderer>().bounds.size = new Vector3(2 * camera.orthographicSize * camera.pixelWidth / camera.pixelHeight, 1, 0);
        var spawn = spawner.AddComponent<spawnScript>();
        spawn.enemy = Prefab("Ball");
        spawn.enemy_2 = Prefab("Ball_2");
    }
    static GameObject Prefab(string name) {
        var prefab = new GameObject(name);
        // Prefabs sit at y=100, far outside the 5-unit half-height of the view, so clicks on
        // screen never hit them.
        prefab.transform.position = new Vector3(0, 100, 0);
        prefab.AddComponent<Collider2D>();
        return prefab;
    }
    public static void Click(float x, float y) {
        Input.mousePosition = new Vector3(x, y, 0);
        // The press lasts only for the frame run next, since Frame resets buttonDown to -1.
        Input.buttonDown = 0;
        Player.Frame(0.02f);
    }
}
