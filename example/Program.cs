// The start: the build's two scenes, and the engine's part, which plays the input's lines.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Start();
        // Each line prints one screen line; the loop stops when ReadLine returns null at end of
        // input.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Play(line));
    }

    public static void Start()
    {
        // The list index is the build index that Load takes: scene 0 holds only the "Play" object
        // that the "play" word uses, and MainGame builds scene 1.
        SceneManager.scenes = new() { ("menu", () => new GameObject("Play").AddComponent<Replaygame>()), ("main game", MainGame) };
        SceneManager.Load(0);
    }

    public static string Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        // A leading number sets the frame count: "10 tab" holds tab for 10 frames of 0.05 s;
        // otherwise one frame runs.
        if (words.Count > 0 && int.TryParse(words[0], out int n))
        {
            frames = n;
            words.RemoveAt(0);
        }
        // Input is cleared for each line, so a key or axis lasts only for that line's frames.
        Input.keys.Clear();
        Input.axes.Clear();
        // "play" is ignored once the Play object is gone, and "restart" becomes a plain key unless
        // GameOver is active, because Find skips inactive objects.
        foreach (var word in words)
            if (word.Split('=') is [var axis, var value])
                Input.axes[axis] = float.Parse(value);
            else if (word == "play")
                GameObject.Find("Play")?.GetComponent<Replaygame>().LoadGame();
            else if (word == "restart" && GameObject.Find("GameOver") != null)
                GameObject.Find("GameManager").GetComponent<GameManagerscript>().Restart();
            else
                Input.keys.Add(word);
        for (int i = 0; i < frames; i++)
            SceneManager.Frame(0.05f);
        // Active bodies and the background are listed with position and angle, after the scene and
        // clock and before all active texts; an angle of -90 prints as (-90 + 360) % 360 = 270.
        var shown = SceneManager.objects.Where(o => o.activeSelf);
        return string.Join(" | ", shown.Where(o => o.GetComponent<Rigidbody2D>() != null || o.GetComponent<bgscroller>() != null)
            .Select(o => $"{o.name} ({o.transform.position.x:0.00;-0.00},{o.transform.position.y:0.00;-0.00}) {(o.transform.rotation.angle % 360 + 360) % 360:0}")
            .Prepend($"{SceneManager.GetActiveScene().name} t={Time.time:0.00}")
            .Concat(shown.SelectMany(o => o.components.OfType<TextMeshProUGUI>()).Select(t => t.text)));
    }

    static void MainGame()
    {
        var scoreManage = new GameObject("ScoreManage");
        var score = scoreManage.AddComponent<Score>();
        score.live1 = new GameObject("Lives1").AddComponent<TextMeshProUGUI>();
        score.live2 = new GameObject("Lives2").AddComponent<TextMeshProUGUI>();
        var gameManager = new GameObject("GameManager").AddComponent<GameManagerscript>();
        // Starting inactive hides the winner text from the screen line and keeps "restart" from
        // reaching Restart.
        gameManager.gameOverUI = new GameObject("GameOver");
        var winner = gameManager.gameOverUI.AddComponent<display>();
        winner.winner = gameManager.gameOverUI.AddComponent<TextMeshProUGUI>();
        winner.dis = scoreManage.AddComponent<WINNER>();
        gameManager.gameOverUI.SetActive(false);
        // Once out of the object list, the prefab is never updated, collided or shown, yet
        // Instantiate can still copy it.
        var bulletPrefab = Box("Bullet", 0, 0, 0.2f, 0.2f, "Bullet");
        bulletPrefab.AddComponent<Rigidbody2D>();
        bulletPrefab.AddComponent<bullet>();
        SceneManager.objects.Remove(bulletPrefab);
        Player<movements, Gun>("Player1", -4, 0, gameManager, bulletPrefab);
        Player<movementplayer2, Gun2>("Player2", 4, 180, gameManager, bulletPrefab);
        foreach (var (x, y, width, height) in new[] { (0f, 6f, 20f, 1f), (0f, -6f, 20f, 1f), (-9.5f, 0f, 1f, 13f), (9.5f, 0f, 1f, 13f) })
            Box("Wall", x, y, width, height).AddComponent<bulletdestroyer>();
        new GameObject("Background").AddComponent<bgscroller>();
    }

    static void Player<TMovement, TGun>(string name, float y, float angle, GameManagerscript gameManager, GameObject bulletPrefab)
        where TMovement : Component, new() where TGun : Component, new()
    {
        var player = Box(name, 0, y, 1, 1, "Player");
        player.transform.localRotation = Quaternion.Euler(0, 0, angle);
        player.AddComponent<Rigidbody2D>();
        // These fields are set through dynamic, since the generic bounds only promise a Component;
        // a type lacking one of them throws at run time.
        dynamic movement = player.AddComponent<TMovement>(), gun = player.AddComponent<TGun>();
        movement.speed = 5f;
        movement.rotationSpeed = 90f;
        movement.gameManager = gameManager;
        gun.bulletSpeed = 10f;
        gun.firerate = 0.5f;
        gun.bulletPrefab = bulletPrefab;
        // The spawn point is a bare Transform parented to the player, so it stays one unit ahead
        // along the player's facing: for Player2 at (0,4) turned 180 it lies at (0,3).
        gun.bulletSpawnPoint = new Transform { parent = player.transform, localPosition = new Vector3(0, 1) };
    }

    static GameObject Box(string name, float x, float y, float width, float height, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y);
        o.AddComponent<BoxCollider2D>().size = new Vector2 { x = width, y = height };
        return o;
    }
}
