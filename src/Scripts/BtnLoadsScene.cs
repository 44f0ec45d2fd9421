/*
 * Exposes a public method that loads a scene by its name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BtnLoadsScene : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    public void LoadScene(string scenestring)
    {
        SceneManager.LoadScene(scenestring);
    }
}
