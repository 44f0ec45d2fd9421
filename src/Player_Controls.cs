/*
 * Moves this object forward every frame at moveSpeed and lets the player jump with Space only
 * while inside a trigger tagged "Plat". A jump plays the attached AudioSource, counts the
 * platform, switches the mesh to the jump material and "JumpUp" trigger, and pauses
 * AnimateCharacter's material cycling. BackToNormal undoes these changes half a second later.
 * Touching a "Goal" trigger loads doneScene only when the jump count equals platsTouchedLimit
 * exactly, otherwise gameOver.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Player_Controls : MonoBehaviour
{
    public float moveSpeed;
    // platform control
    public bool isCollidingPlatform = false;
    public int platsTouchedLimit = 6;
    // Visuals
    public Renderer characterMesh;
    public Material jumpyMaterial;
    public Material regularMaterial;
    // Platform and Audio references
    public GameObject collidedPlatform;
    public AudioSource musicSource;
    public string doneScene;
    public string gameOver;
    public int platsTouched = 0;

    void Start()
    {

    }

    void Update()
    {
        if (isCollidingPlatform && Input.GetKeyDown(KeyCode.Space))
        {
            GetComponent<AudioSource>().Play();

            // isCollidingPlatform is cleared just below, so extra Space presses count again only
            // after another "Plat" trigger is entered.
            platsTouched += 1;
            // Make character jump
            characterMesh.gameObject.GetComponent<AnimateCharacter>().isBeingAnimated = false;
            characterMesh.material = jumpyMaterial;
            characterMesh.gameObject.GetComponent<Animator>().SetTrigger("JumpUp");

            // Update platform state
            isCollidingPlatform = false;

            // Return to normal state after delay
            StartCoroutine(BackToNormal());

            // Special behavior for last platform
            if (collidedPlatform.GetComponent<LastPlatform>() != null)
            {
                // collidedPlatform is not cleared on exit, so this tests the platform most
                // recently entered.
                musicSource.Stop();

            }

        }

        // Auto move forward
        transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
    }

    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.CompareTag("Plat"))
        {
            isCollidingPlatform = true;
            collidedPlatform = coll.gameObject;
        }

        if (coll.gameObject.CompareTag("Goal"))
        {
            // Exact match: with a limit of 6, both 5 and 7 jumps load gameOver.
            if (platsTouched == platsTouchedLimit)
            {
                SceneManager.LoadScene(doneScene);
            }
            else // game over screen
            {
                SceneManager.LoadScene(gameOver);
            }
        }

    }

    public void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.CompareTag("Plat"))
            isCollidingPlatform = false;
    }

    IEnumerator BackToNormal()
    {
        // Runs after each jump; overlapping jumps each start their own restore.
        yield return new WaitForSeconds(0.5f);
        characterMesh.gameObject.GetComponent<AnimateCharacter>().isBeingAnimated = true;
        characterMesh.gameObject.GetComponent<Animator>().SetTrigger("GetDown");
        characterMesh.material = regularMaterial;
    }
}
