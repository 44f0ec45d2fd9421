/*
 * Each test inherits Level, so xUnit's new instance per test gives it fresh objects, driven by
 * Frame in 0.02 s steps. Run steps a fixed count of frames with or without space; ToNextPlatform
 * steps until the player reports a platform. SceneManager.loaded and Time stay static across
 * tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests : Level
{
    AudioSource song => music.musicSource;
    Renderer mesh => player.characterMesh;

    void Run(int frames, bool space = false) { for (int i = 0; i < frames; i++) Frame(space); }
    void ToNextPlatform() { for (int i = 0; i < 500 && !player.isCollidingPlatform; i++) Frame(false); }

    [Fact]
    public void PlayerRunsForward()
    {
        Run(100);
        // 100 frames are 2 s, so z 10 means 5 per second, checked to three decimals.
        Assert.Equal(10, player.transform.position.z, 3);
    }

    [Fact]
    public void SongPlaysWithItsPlatformSet()
    {
        // 48 frames are 0.96 s, short of delayToPlayMusic 1; four more reach 1.04 s.
        Run(48);
        Assert.False(song.isPlaying);
        Run(4);
        int i = song.clip == music.musics[0] ? 0 : 1;
        Assert.True(song.isPlaying && music.platformSets[i].activeSelf && !music.platformSets[1 - i].activeSelf);
    }

    [Fact]
    public void SpaceOnPlatformJumps()
    {
        Run(1, true);
        ToNextPlatform();
        Run(1, true);
        Animator animator = mesh.GetComponent<Animator>();
        Assert.True(player.platsTouched == 1 && mesh.material.name == "jumpy" && animator.trigger == "JumpUp" && !character.isBeingAnimated);
        Run(24);
        Assert.Equal("JumpUp", animator.trigger);
        Run(2);
        Assert.True(mesh.material.name == "regular" && animator.trigger == "GetDown" && character.isBeingAnimated);
    }

    [Theory]
    [InlineData(6, "Done")]
    [InlineData(5, "Game over")]
    public void GoalLoadsScene(int jumps, string scene)
    {
        // Space is pressed on the first jumps of the six platforms; the test expects the song to
        // stop and Done to load only when all six are jumped.
        for (int p = 0; p < 6; p++)
        {
            ToNextPlatform();
            Run(1, p < jumps);
        }
        Assert.Equal(jumps < 6, song.isPlaying);
        Run(40);
        Run(800, true);
        Assert.Equal(scene, SceneManager.loaded);
    }

    [Fact]
    public void CharacterSwapsMaterials()
    {
        Run(24);
        Assert.Equal("run 1", mesh.material.name);
        Run(3);
        Assert.Equal("run 2", mesh.material.name);
    }

    [Fact]
    public void ButtonLoadsScene()
    {
        new GameObject().AddComponent<BtnLoadsScene>().LoadScene("Level");
        Assert.Equal("Level", SceneManager.loaded);
    }
}
