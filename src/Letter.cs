/*
 * Holds a text mesh and resets its rotation to startRotation every frame.
 */
using UnityEngine;

public class Letter : MonoBehaviour {
    public Quaternion startRotation;
    public TextMesh text;

    private void Awake()
    {
      
    }
    private void Update() {
        transform.rotation = startRotation;
    }
}
