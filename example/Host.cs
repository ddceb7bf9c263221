// The host's part: builds the scenes, plays a second a typed line and prints what is on screen.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static uiManager ui;
    static GameObject player;
    static Renderer road;

    public static void Main()
    {
        Build("menu");
        // Runs until stdin ends (ReadLine gives null) or something calls Application.Quit.
        while (!Application.quit && System.Console.ReadLine() is { } line)
            System.Console.WriteLine(Step(line));
    }

    public static string Step(string line, int fps = 60)
    {
        // Only these five words call the uiManager method of the same name by reflection; any
        // other line only steers.
        if ("initPlay pause play menu exit".Split().Contains(line))
            typeof(uiManager).GetMethod(line).Invoke(ui, null);
        // A LoadScene made during that call is applied before any frame runs.
        if (SceneManager.next is { } scene)
            Build(scene);
        // Any line but right or left sets the axis to 0, so steering lasts one step.
        Input.axes["Horizontal"] = line == "right" ? 1 : line == "left" ? -1 : 0;
        // The fps frames of 1/fps seconds each make one second per step before timeScale; at 30
        // fps that is thirty frames of 0.0333.
        for (int i = 0; i < fps; i++)
            Engine.Frame(1f / fps);
        // Destroy drops the player from Engine.live, and that shows here as gone.
        var car = Engine.live.Contains(player) ? player.transform.position.x.ToString("0.00") : "gone";
        return $"{ui.t.text}, time {Time.timeScale}, buttons {(ui.b[0].gameObject.activeSelf ? "on" : "off")}, car {car}, "
            + $"traffic {Engine.live.Count(o => o.tag == "enemy")}, road {road?.material.mainTextureOffset.y ?? 0:0.00}";
    }

    public static void Build(string scene, float maxPos = 1)
    {
        Engine.live.Clear();
        SceneManager.next = null;
        ui = new GameObject().AddComponent<uiManager>();
        ui.t = new GameObject().AddComponent<Text>();
        ui.b = new[] { new GameObject().AddComponent<Button>() };
        ui.b[0].gameObject.SetActive(false);
        road = null;
        if (scene != "game")
            return;
        road = new GameObject().AddComponent<Renderer>();
        road.gameObject.AddComponent<scrolling>().speed = 0.5f;
        player = At(-3);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>().size = new(2, 4);
        player.AddComponent<movement>().ui = ui;
        // The template car is taken out of Engine.live so it never updates or moves itself; it
        // serves only as the original that Instantiate copies.
        var car = new GameObject { tag = "enemy" };
        Engine.live.Remove(car);
        car.AddComponent<Rigidbody2D>();
        car.AddComponent<trafficMovement>().speed = -2.5f;
        var spawn = At(6).AddComponent<carSpawn>();
        spawn.maxPos = maxPos;
        spawn.car = new[] { car, car, car, car };
        // By the stub's overlap test this box spans x from -10 to 10 and y from -9 to -7.
        var bottom = At(-8);
        bottom.AddComponent<BoxCollider2D>().size = new(20, 2);
        bottom.AddComponent<publicCarDestroy>();
    }

    static GameObject At(float y) => new() { transform = { position = new(0, y, 0) } };
}
