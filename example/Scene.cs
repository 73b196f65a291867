// The start, in the engine's place: makes and fills the scene, runs frames, turns typed taps into clicks.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// The home panel's visibility decides which taps Tap accepts and which view Screen prints.
    /// </summary>
    public readonly GameObject panelHome = new GameObject();
    public readonly GameObject[] homeImages = { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
    public readonly GameObject[] covers = { new GameObject(), new GameObject(), new GameObject() };
    public readonly GameObject buttonNewGame = new GameObject();
    public readonly Text textInform = new Text();
    public readonly Image[] icons = { new Image(), new Image(), new Image() };
    /// <summary>
    /// One sprite per BET_TYPE member, in the order Enum.GetNames gives. Each sprite is named after
    /// its member, so Screen can print an icon by its sprite's name.
    /// </summary>
    public readonly Sprite[] sprites = Enum.GetNames<AKD_GamePlayController.BET_TYPE>().Select(name => new Sprite { name = name }).ToArray();
    private readonly AKD_GamePlayController game = new AKD_GamePlayController();

    public Scene()
    {
        // Each home image starts at scale 0, so any growth seen during PlayIntro starts from zero;
        // GameTests expects scale 1 once the intro ends.
        foreach (GameObject image in homeImages)
        {
            image.localScale = new Vector2(0, 0);
        }
        // Constructing a controller adds it to the frame list. game is built by its field
        // initializer before this body runs, so each frame updates it before the HomeController.
        Fill(new HomeController(), new { logo = homeImages[0], img1 = homeImages[1], img2 = homeImages[2], img3 = homeImages[3] });
        Fill(game, new
        {
            possibleResultSprites = sprites, coverFull = covers[0], coverLeft = covers[1], coverRight = covers[2], buttonNewGame,
            textInform, iconResult1 = icons[0], iconResult2 = icons[1], iconResult3 = icons[2], panelHome,
            audioSource = new AudioSource(), resultClip = new AudioClip { name = "result" }
        });
    }

    /// <summary>
    /// Sets, by reflection, each property of the anonymous object into the non-public instance
    /// field of the same name on the behaviour's own type. A name with no such field makes GetField
    /// return null and the call throw.
    /// </summary>
    private static void Fill(MonoBehaviour behaviour, object fields)
    {
        foreach (PropertyInfo field in fields.GetType().GetProperties())
        {
            behaviour.GetType().GetField(field.Name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(behaviour, field.GetValue(fields));
        }
    }

    public void PlayIntro(Action frameDone)
    {
        // With deltaTime fixed at 0.1, this runs 13 frames (time 0 through about 1.2) and calls
        // frameDone after each.
        for (float time = 0; time < 1.3f; time += Time.deltaTime)
        {
            MonoBehaviour.RunFrame();
            frameDone();
        }
    }

    /// <summary>
    /// A tap that matches no branch, or comes while its screen is hidden, does nothing.
    /// </summary>
    public void Tap(string tap)
    {
        if (tap == "start" && panelHome.activeSelf)
        {
            game.ClickToStart();
        }
        else if ((tap == "left" || tap == "right") && !panelHome.activeSelf)
        {
            // left passes 1 and right passes 2, the indexes of coverLeft and coverRight in covers.
            game.ClickCover(tap == "left" ? 1 : 2);
        }
        else if (tap == "new" && buttonNewGame.activeSelf)
        {
            game.ClickNewGame();
        }
    }

    /// <summary>
    /// Once the home panel is hidden, every icon must hold a sprite, because its name is read
    /// without a null check.
    /// </summary>
    private string Screen()
    {
        if (panelHome.activeSelf)
        {
            return "home images' scale: " + string.Join(" ", homeImages.Select(image => image.localScale.x.ToString("0.00")));
        }
        return "covers full, left, right: " + string.Join(" ", covers.Select(cover => cover.activeSelf ? "on" : "off"))
            + " | " + string.Join(" ", icons.Select(icon => icon.sprite.name))
            + " | New Game " + (buttonNewGame.activeSelf ? "shown" : "hidden") + " | " + textInform.text;
    }

    public static void Main()
    {
        Scene scene = new Scene();
        scene.PlayIntro(() => Console.WriteLine(scene.Screen()));
        string tap;
        // Each line is one tap followed by exactly one frame, so the printed screen includes that
        // frame's Start and Update; ReadLine's null ends input.
        while ((tap = Console.ReadLine()) != null)
        {
            scene.Tap(tap);
            MonoBehaviour.RunFrame();
            Console.WriteLine("> " + tap + ": " + scene.Screen());
        }
    }
}
