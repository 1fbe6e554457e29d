// Does the Unity player's part: builds each scene's objects as the scene would hold them, loads
// Intro, and runs frames driven by lines typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// One frame lasts a sixtieth of a second of unscaled time. Engine.Frame multiplies it by
    /// Time.timeScale, so while the game is paused (scale 0) frames still run but Time.deltaTime is
    /// 0.
    /// </summary>
    const float frame = 1f / 60f;

    public static void Main()
    {
        // LoadScene calls this delegate to create the scene's objects, so it must be set before
        // the first load.
        SceneManager.build = Build;
        SceneManager.LoadScene("Intro");
        string line;
        // Reading stops at the end of input or once a script has called Application.Quit. The
        // reply to each command is printed right after it.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    public static string Run(string line)
    {
        string[] words = line.Split(' ');
        // The argument is the last word. A one-word command such as "wait" therefore uses its own
        // name as its argument.
        string argument = words[^1];
        switch (words[0])
        {
            case "wait":
                // The limit is parsed on every pass. "wait 3" runs about 180 frames, one more if
                // the float sum of the frame lengths stays just under 3.
                for (float time = 0f; time < float.Parse(argument, CultureInfo.InvariantCulture); time += frame)
                {
                    Engine.Frame(frame);
                }
                break;
            case "key":
                // Engine.Frame clears Input.keys at its end, so the key counts as pressed for
                // exactly this one frame.
                Input.keys.Add(Enum.Parse<KeyCode>(argument));
                Engine.Frame(frame);
                break;
            case "touch":
                // Both names must belong to objects in the current scene. The player's scripts get
                // the message first, then the other object's scripts, and then one frame runs.
                GameObject player = Find("Player"), other = Find(argument);
                player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
                other.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
                Engine.Frame(frame);
                break;
            case "click":
                // The loop walks a copy of the list because a handler may load a scene, which
                // clears Engine.objects while the broadcast is still going.
                foreach (GameObject gameObject in Engine.objects.ToArray())
                {
                    gameObject.SendMessage(argument, null);
                }
                Engine.Frame(frame);
                break;
            case "load":
                // A load runs no frame. The new scene's Start methods wait for the next command
                // that advances time.
                SceneManager.LoadScene(argument);
                break;
        }
        // The reply lists only active objects, and adds "=text" to those that carry a Text
        // component. Right after "load GameBase" it reads "GameBase: GameController Player Watson
        // Panel1 Panel2 Panel3".
        return SceneManager.sceneName + ": " + string.Join(" ", Engine.objects.Where(o => o.activeSelf)
            .Select(o => o.name + (o.GetComponent<Text>() is Text shown ? "=" + shown.text : "")));
    }

    /// <summary>
    /// Returns the first object with that name, or null if there is none.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    public static void Build(string scene)
    {
        if (scene == "Intro")
        {
            new GameObject("InitialAnim").AddComponent<InitialAnim>();
        }
        if (scene == "Menu")
        {
            new GameObject("MainMenu").AddComponent<MainMenu>();
        }
        // Scenes other than Intro, Menu and GameBase, such as Tutorial or Credits, get no objects
        // at all.
        if (scene != "GameBase")
        {
            return;
        }
        GameObject controller = new GameObject("GameController");
        Telephone telephone = controller.AddComponent<Telephone>();
        controller.AddComponent<AudioSource>();
        PauseMenu pause = controller.AddComponent<PauseMenu>();
        controller.AddComponent<MostraTelefone>();
        telephone.nOtherPoits = 3;
        telephone.timeMin = 2f;
        telephone.timeMax = 5f;

        // The Player object is also stored in Telephone.player, and each Call gets a reference to
        // it.
        GameObject player = telephone.player = new GameObject("Player");
        player.AddComponent<Player>().gameController = controller;
        player.AddComponent<AudioSource>();
        GetPontuation score = player.AddComponent<GetPontuation>();
        MenuWin win = player.AddComponent<MenuWin>();

        telephone.cafe = Blank("Cafe");
        telephone.toqueTelefone = Blank("Toque");
        telephone.timeClock = Blank("Clock");
        telephone.aloalo = Blank("Alo");
        telephone.watson = new GameObject("Watson");
        telephone.watsonS = Blank("WatsonS");
        // Telephone and MenuWin share the one Win object, and the score is shown in the Text
        // component on it.
        telephone.winScreen = win.winScreen = Blank("Win");
        win.pontua = win.winScreen.AddComponent<Text>();
        // GetPontuation and PauseMenu share the GameOver object, and its Text component holds the
        // score that the tests read.
        score.gameoverscreen = pause.GameOverScreen = Blank("GameOver");
        score.pontos = score.gameoverscreen.AddComponent<Text>();
        pause.pauseMenuUI = Blank("Pause");

        // Each panel's tag is its number as text ("1" to "3"). Player compares that tag with
        // telephone.destiny.ToString(). Each Call's comp is twice the panel's number, so Panel3
        // gets 6.
        for (int n = 1; n <= telephone.nOtherPoits; n++)
        {
            GameObject panel = new GameObject("Panel" + n);
            panel.tag = n.ToString();
            Painel painel = panel.AddComponent<Painel>();
            painel.pPisca = Blank("Pisca" + n);
            painel.pRed = Blank("Red" + n);
            painel.gameController = controller;
            Call call = panel.AddComponent<Call>();
            call.comp = 2 * n;
            call.player = player;
            call.gameController = controller;
        }
    }

    /// <summary>
    /// Objects built here start inactive and stay out of Run's reply until a script shows them.
    /// </summary>
    static GameObject Blank(string name) => new GameObject(name) { activeSelf = false };
}
