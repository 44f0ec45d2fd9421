/*
 * After delayToPlayMusic seconds, plays a randomly chosen clip on musicSource and activates the
 * platform set at the same array index, warning when no set exists for that index.
 */
using UnityEngine;
using System.Collections;

public class Music_Script : MonoBehaviour
{
    public AudioClip[] musics;
    public GameObject[] platformSets;
    public float delayToPlayMusic;
    public AudioSource musicSource;

    void Start()
    {
        StartCoroutine(StartMusic());
    }

    IEnumerator StartMusic()
    {
        yield return new WaitForSeconds(delayToPlayMusic);

        int i = Random.Range(0, musics.Length);
        musicSource.clip = musics[i];
        musicSource.Play();

        if (i < platformSets.Length)
            platformSets[i].SetActive(true);
        else
            Debug.LogWarning("No platform set exists for music index: " + i);
    }
}
