/*
 * Holds the TextMesh that LevelBuilder fills from level files and saves back.
 */
using UnityEngine;

public class TextSheet : MonoBehaviour
{
    public TextMesh text;

}
