// Plays the level in a terminal.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

Console.WriteLine("Space to play");
while (Console.ReadKey(true).Key != ConsoleKey.Spacebar) { }
// The loop below runs only while SceneManager.loaded is "Level", so this load must set it.
new GameObject().AddComponent<BtnLoadsScene>().LoadScene("Level");
Level level = new();
Player_Controls player = level.player;
AudioSource song = level.music.musicSource;
while (SceneManager.loaded == "Level")
{
    bool space = false;
    while (Console.KeyAvailable) space |= Console.ReadKey(true).Key == ConsoleKey.Spacebar;
    level.Frame(space);
    Console.Write($"\r{player.transform.position.z,3:0} m {(song.isPlaying ? song.clip.name : "none"),-7} {player.characterMesh.material?.name,-7} {player.platsTouched}/{player.platsTouchedLimit} {(player.isCollidingPlatform ? "PLATFORM" : ""),-8}");
    // 20 ms matches the 0.02 s step Level.Frame passes, so game time roughly tracks wall time.
    System.Threading.Thread.Sleep(20);
}
Console.WriteLine("\n" + SceneManager.loaded);

public class Level
{
    public Music_Script music = new GameObject().AddComponent<Music_Script>();
    public Player_Controls player = new GameObject().AddComponent<Player_Controls>();
    public AnimateCharacter character = new GameObject().AddComponent<AnimateCharacter>();
    Dictionary<Collider, GameObject> triggers = new();
    HashSet<Collider> inside = new();

    public Level()
    {
        music.delayToPlayMusic = 1;
        music.musicSource = music.gameObject.AddComponent<AudioSource>();
        music.musics = new[] { new AudioClip { name = "Song A" }, new AudioClip { name = "Song B" } };
        music.platformSets = new[] { new GameObject { activeSelf = false }, new GameObject { activeSelf = false } };
        // Set s spaces its triggers 8 + 2s apart: set 0 at z 13 … 53 with the goal at 61, set 1 at
        // 15 … 65 with the goal at 75.
        for (int s = 0; s < 2; s++)
            for (int p = 1; p <= 7; p++)
            {
                Collider trigger = new GameObject { tag = p < 7 ? "Plat" : "Goal" }.AddComponent<Collider>();
                trigger.transform.position.z = 5 + p * (8 + 2 * s);
                if (p == 6) trigger.gameObject.AddComponent<LastPlatform>();
                triggers[trigger] = music.platformSets[s];
            }
        player.gameObject.AddComponent<AudioSource>();
        player.moveSpeed = 5;
        player.musicSource = music.musicSource;
        player.doneScene = "Done";
        player.gameOver = "Game over";
        player.jumpyMaterial = new Material { name = "jumpy" };
        player.regularMaterial = new Material { name = "regular" };
        player.characterMesh = character.gameObject.AddComponent<Renderer>();
        character.gameObject.AddComponent<Animator>();
        character.materials = new[] { new Material { name = "run 1" }, new Material { name = "run 2" } };
    }

    public void Frame(bool space)
    {
        // Steps music, player and character in that order, then tests triggers against where the
        // player ended up this frame.
        MonoBehaviour.Frame(0.02f, space, music, player, character);
        foreach ((Collider trigger, GameObject set) in triggers)
        {
            // A trigger is near only while its set is active and within 1.5 on z, so a trigger at
            // 13 covers player z from 11.5 to 14.5, both ends excluded.
            bool near = set.activeSelf && Math.Abs(trigger.transform.position.z - player.transform.position.z) < 1.5f;
            // HashSet Add and Remove report a change, so enter fires once on arrival and exit once
            // on leaving, or when the set turns inactive under the player.
            if (near && inside.Add(trigger)) player.OnTriggerEnter(trigger);
            if (!near && inside.Remove(trigger)) player.OnTriggerExit(trigger);
        }
    }
}
