// Example host: the Unity editor's part on the stand-in in stubs/ (scenes, typed keys, frames).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each input line holds the keys to press (or "click") and the seconds to run them, and prints
    /// one status line afterwards. For example, "d 0.4" holds D for round(0.4 / 0.02) = 20 frames.
    /// </summary>
    public static void Main()
    {
        // Makes double.Parse and the 0.0 formats use a dot whatever the machine's locale is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Load(Menu, House, Ending);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            if (words[0] == "click" && Engine.scene == 0)
            {
                GameObject.Find("Canvas").GetComponent<SceneTrans>().LoadGame();
            }
            // Maps w, a, s and d by their position in "wasd" onto KeyCode W, A, S and D, which
            // share that order. Other characters, such as ".", hold no key.
            Input.keys = words[0].Where("wasd".Contains).Select(c => (KeyCode)"wasd".IndexOf(c)).ToHashSet();
            // A click runs one frame. Other lines turn the seconds into frames, with at least one,
            // so ". 0" still steps once.
            for (int i = words[0] == "click" ? 1 : Math.Max(1, (int)Math.Round(double.Parse(words[1]) / Time.deltaTime)); i > 0; i--)
            {
                Engine.Step();
            }
            var status = "scene " + Engine.scene;
            if (Engine.scene == 1)
            {
                var p = GameObject.Find("Player").transform.position;
                // Reports the first Camera found on an active object, in creation order.
                status += $", player {p.x:0.0} {p.y:0.0}, camera {UnityEngine.Object.FindObjectOfType<Camera>().name}, text \"{GameObject.Find("Canvas").GetComponent<Text>().text}\"";
            }
            Console.WriteLine(status);
        }
    }

    static void Menu()
    {
        new GameObject("AudioManager").AddComponent<AudioManager>().sounds = new[] { "MusicInGame", "CorrectDoor", "WrongDoor", "Object" }
            .Select(n => new Sound { name = n, clip = new AudioClip { name = n }, loop = n == "MusicInGame" }).ToArray();
        new GameObject("Canvas").AddComponent<SceneTrans>();
    }

    static void House()
    {
        new GameObject("Music").AddComponent<MusicFades1>();
        new GameObject("Cameras").AddComponent<Cameras>();
        var cameras = new[] { new GameObject("Hall").AddComponent<Camera>(), new GameObject("Bedroom").AddComponent<Camera>() };
        Make("Player", 0, 0, "Player", false).AddComponent<PlayerScript>().firstCamera = cameras[0];
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<SceneTrans>();
        var (text, animator) = (canvas.AddComponent<Text>(), canvas.AddComponent<Animator>());
        var doors = new[] { Make("HallDoor", 9, 0, null, true), Make("BedroomDoor", 21, 0, null, true) };
        for (int i = 0; i < 2; i++)
        {
            // Each door links to the other door and takes the other room's camera: the hall door
            // at x 9 gets Bedroom, and the door at 21 gets Hall. Only the first door has salida
            // set.
            var door = doors[i].AddComponent<CamaraControl>();
            (door.salida, door.activeCamera, door.linkedTo) = (i == 0, cameras[1 - i], doors[1 - i]);
            // Exit child of each door, at x 8 and x 22, on the side away from the other door.
            var exit = new GameObject("Exit").transform;
            (exit.parent, exit.position) = (doors[i].transform, new Vector3(i == 0 ? 8 : 22, 0, 0));
        }
        Make("Wall", 0, 3, "Terrain", false);
        foreach (var (name, x) in new[] { ("Relicario", 3f), ("Libro", 25f), ("Camara", 28f) })
        {
            var items = Make(name, x, -3, "Objeto", true).AddComponent<Items>();
            (items.text, items.animator) = (text, animator);
        }
    }

    static void Ending()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        var end = new GameObject("End");
        end.AddComponent<EndVid>();
        new GameObject("Video").AddComponent<VideoScript>().end = end;
    }

    static GameObject Make(string name, float x, float y, string tag, bool trigger)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        // Each object gets a Collider2D, so the frame loop tests it against every other object.
        // Non-trigger pairs that overlap are pushed back.
        o.AddComponent<Collider2D>().isTrigger = trigger;
        return o;
    }
}
