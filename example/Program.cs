/*
 * Builds a fixed scene once, then drives single frames: Frame fills the static key set, delivers
 * trigger contacts and calls the player's non-public Update by reflection, then returns one line
 * of state.
 */
using System;
using System.Reflection;
using UnityEngine;

// Does the engine's part: one frame for each line of standard input.
public static class Program
{
    static GameManager gameManager;
    static ThirdPersonMovement player;

    public static void Main()
    {
        BuildScene();
        string line;
        // Stops at end of input, where ReadLine gives null; an empty line still runs a frame with
        // no keys.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }

    public static void BuildScene()
    {
        // Every Update sees 0.1 s, so ten frames make one second.
        Time.deltaTime = 0.1f;
        gameManager = new GameObject().AddComponent<GameManager>();
        gameManager.platforms = new[] { new GameObject(), new GameObject() };
        // Only the first platform starts active, so each toggle swaps which one is on.
        gameManager.platforms[1].SetActive(false);
        GameObject playerObject = new GameObject();
        gameManager.player = playerObject.AddComponent<CharacterController>();
        playerObject.AddComponent<Animator>();
        player = playerObject.AddComponent<ThirdPersonMovement>();
        player.skinnedMeshRenderer = playerObject.AddComponent<SkinnedMeshRenderer>();
        player.skinnedMeshRenderer.materials = new[] { new Material(), new Material() };
        player.jumpForce = 2;
        // GameManager's Awake runs first, so GameManager.instance is already set when the player's
        // Awake and Start are called.
        Call(gameManager, "Awake");
        Call(player, "Awake");
        Call(player, "Start");
    }

    // Words that name a KeyCode are keys pressed; any other is the tag of a collider touched.
    public static string Frame(string line)
    {
        Input.keys.Clear();
        player.anim.triggers.Clear();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // TryParse is case-sensitive and accepts numeric text, so "space" counts as a tag but
            // "1" counts as a key.
            if (Enum.TryParse(word, out KeyCode key))
            {
                Input.keys.Add(key);
            }
            else
            {
                Call(player, "OnTriggerEnter", new GameObject { tag = word }.AddComponent<Collider>());
            }
        }
        Call(player, "Update");
        return $"{player.transform.position} facing {player.transform.facing} running {player.anim.bools["isRunning"]} [{string.Join(", ", player.anim.triggers)}] {player.skinnedMeshRenderer.materials[1].color} platforms {gameManager.platforms[0].activeSelf} {gameManager.platforms[1].activeSelf} lives {gameManager.lives}" + (gameManager.gameOver ? " game over" : "");
    }

    static void Call(object target, string method, params object[] arguments)
    {
        // Finds only non-public instance methods; for any other method GetMethod returns null and
        // Invoke throws.
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
    }
}
