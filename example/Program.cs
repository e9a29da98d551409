// Example host: stands in for the Unity player and its scene. A line of standard input is a frame: a number is the Horizontal axis, a word a button click.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
    /// <summary>
    /// Scene is the stub's global list, so Add and Find here see the same objects that Destroy and
    /// Instantiate change.
    /// </summary>
    static List<GameObject> Scene => GameObject.scene;
    /// <summary>
    /// Gives null when no object has the name, for example after it has been destroyed.
    /// </summary>
    static GameObject Find(string name) => Scene.Find(g => g.name == name);
    static GameObject Add(string name, float x, float y, string tag, params Component[] components) {
        var g = new GameObject(name, components) { tag = tag };
        g.transform.position = new(x, y, 0);
        Scene.Add(g);
        return g;
    }
    /// <summary>
    /// Two sprites named with a 0 and a 1 suffix, for example "boxer0" and "boxer1".
    /// </summary>
    static List<Sprite> Sprites(string name) => [new() { name = name + 0 }, new() { name = name + 1 }];

    static void Build() {
        Add("Car", -1, -3, "", new Rigidbody2D(), new Collider2D(), new ParticleSystem(), new ParticleCollision(), new CarController { speed = 10 });
        Add("Coin", 1, -3, "Coin", new Collider2D());
        // Rock is added while the arguments are evaluated, so it enters the scene before Bottom.
        Add("Bottom", 0, -6, "", new Collider2D { size = new(20, 1) }, new terminate { Rock = Add("Rock", 0, 5, "rock", new Collider2D()) });
        SpriteRenderer boxer = new(), fanela = new();
        Animator boxerAnimator = new(), fanelaAnimator = new();
        var score = new Text();
        Add("Boxer", -5, 0, "", boxer, boxerAnimator);
        Add("Fanela", 5, 0, "", fanela, fanelaAnimator);
        Add("Score", 0, 4.5f, "", score);
        // The PathNodes and pathInner objects are built without Add, so they are not in the scene
        // at this point.
        Add("GameManager", 0, 0, "", new AudioSource(), new GamePlay {
            truck = Add("Truck", 0, 6, "").transform, target = Add("TruckTarget", 0, 4, "").transform,
            Gate = Add("Gate", 0, 6, "").transform, GateTarget = Add("GateTarget", 0, 5, "").transform,
            score = score, Boxerat = [boxerAnimator], Fanelat = [fanelaAnimator], CurrentBoxer = boxer, CurrentFanela = fanela,
            BoxersSprite = Sprites("boxer"), FanelatSprite = Sprites("fanela"),
            PathNodes = new("PathNodes", new SpriteRenderer(), new Collider2D { size = new(5, 1) }, new DestoryItem()) { tag = "border" },
            pathInner = new("pathInner", new SpriteRenderer(), new Collider2D(), new DestoryItem()) { tag = "inner" } });
    }

    public static void Main() {
        // LoadLevel(0) clears the scene and then runs Build.
        Application.scenes = [Build];
        Application.LoadLevel(0);
        // Holds the objects that have already had Start, so each gets it once, on the first frame
        // it is in the scene.
        var started = new HashSet<GameObject>();
        for (int frame = 1; Console.ReadLine() is string line; frame++) {
            var words = line.Split(' ');
            float axis = 0;
            // An empty line or a number is treated as an axis value. Any other first word is sent
            // as a message to every object, with an optional integer argument; "SelectBoxer 1"
            // sends 1. A failed TryParse leaves axis at 0.
            if (words[0] != "" && !float.TryParse(words[0], out axis))
                foreach (var g in Scene.ToList()) g.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
            Input.axes["Horizontal"] = axis;
            foreach (var g in Scene.ToList()) if (started.Add(g)) g.SendMessage("Start");
            foreach (var g in Scene.ToList()) g.SendMessage("Update");
            // The rock falls 0.5 a frame, and border and inner pieces rise 0.5, after Update has
            // run.
            foreach (var g in Scene) g.transform.position.y += g.tag == "rock" ? -0.5f : g.tag is "border" or "inner" ? 0.5f : 0;
            var bodies = Scene.Select(g => (g, c: g.GetComponent<Collider2D>())).Where(b => b.c != null).ToList();
            foreach (var (a, s) in bodies) foreach (var (b, t) in bodies) {
                Vector3 p = a.transform.position, q = b.transform.position;
                // Boxes centred on the positions overlap only if twice the centre distance is
                // below the sum of the sizes on both axes. The car at x -1 and the coin at 1 give
                // 4 >= 2, so they miss, and touching edges does not count. Each ordered pair is
                // visited, so both objects are told, on every frame they overlap.
                if (a == b || MathF.Abs(p.x - q.x) * 2 >= s.size.x + t.size.x || MathF.Abs(p.y - q.y) * 2 >= s.size.y + t.size.y) continue;
                a.SendMessage("OnTriggerEnter2D", t);
                // Only objects with a ParticleSystem, here the car, also get the other GameObject.
                if (a.GetComponent<ParticleSystem>() != null) a.SendMessage("OnParticleCollision", b);
            }
            // A destroyed car or rock gives null, so its fields print as blanks, as in "car   |".
            GameObject car = Find("Car"), rock = Find("Rock");
            var game = Find("GameManager").GetComponent<GamePlay>();
            Console.WriteLine($"{frame} {game.score.text} | car {car?.transform.position.x} {car?.GetComponent<ParticleSystem>().startColor} | rock {rock?.transform.position.x:0.##} {rock?.transform.position.y:0.##}"
                + $" | road {Scene.Count(g => g.tag is "border" or "inner")} | coin {Find("Coin") != null} | music {game.GetComponent<AudioSource>().isPlaying}"
                + $" | boxer {game.CurrentBoxer.sprite?.name} {game.Boxerat[0].GetBool("Play")} | fanela {game.CurrentFanela.sprite?.name} {game.Fanelat[0].GetBool("Play")}");
        }
    }
}
