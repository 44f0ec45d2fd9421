/*
 * Component with no behaviour; Player_Controls checks whether a platform has it.
 */
using UnityEngine;

public class LastPlatform : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
