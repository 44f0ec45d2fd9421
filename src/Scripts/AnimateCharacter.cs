/*
 * Cycles the renderer through the materials array, one step every animDelayMax seconds, wrapping
 * back to the first, but only while isBeingAnimated is true, which Player_Controls switches off
 * during a jump.
 */
using UnityEngine;

public class AnimateCharacter : MonoBehaviour
{
    public Material[] materials; // Assign in the Inspector!

    [Header("Animation Settings")]
    public bool isBeingAnimated = true;
    public float animDelayMax = 0.5f;
    private float animDelay;
    private int currentAnimation = 0;
    private Renderer myRenderer;

    void Start()
    {
        myRenderer = GetComponent<Renderer>();
        // Warn and disable if materials array is empty
        if (materials == null || materials.Length == 0)
        {
            Debug.LogWarning("No materials assigned to AnimateCharacter script.");
            // Disabling stops Update, whose modulo by a zero length would throw.
            enabled = false;
            return;
        }
        animDelay = animDelayMax;
        myRenderer.material = materials[currentAnimation];
    }

    void Update()
    {
        if (!isBeingAnimated) return;

        animDelay -= Time.deltaTime;
        if (animDelay <= 0f)
        {
            // With 3 materials the index runs 0, 1, 2, 0.
            currentAnimation = (currentAnimation + 1) % materials.Length;
            myRenderer.material = materials[currentAnimation];
            animDelay = animDelayMax;
        }
    }
}
