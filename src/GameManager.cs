/*
 * Shared game state reached through the static instance set in Awake: lives and a game-over flag,
 * the player's respawn, and platform toggling.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public bool gameOver;
    public int lives = 3;
    public CharacterController player;
    public Vector3 spawnPoint;
    public GameObject[] platforms;

    private void Awake()
    {
        instance = this;
    }

    public void LifeLost()
    {
        lives--;
        // Starting from 3, the third call reaches 0 and sets gameOver; later calls push lives
        // below zero.
        if (lives <= 0)
        {
            gameOver = true;
        }
    }

    public void Respawn()
    {
        player.transform.position = spawnPoint;
        // The caller turned it off so that this move holds.
        player.enabled = true;
    }

    public void TogglePlatforms()
    {
        foreach (GameObject platform in platforms)
        {
            platform.SetActive(!platform.activeSelf);
        }
    }
}
