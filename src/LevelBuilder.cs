/*
 * Loads and saves level text for the TextMesh on a sibling TextSheet. The en flag picks an English
 * or Russian file for each level. Each NewLevel event reloads curLevel into that text.
 */
using System.IO;
using UnityEngine;

public class LevelBuilder : MonoBehaviour
{
    public static LevelBuilder instance;
    public int curLevel;
    private string lang;

    public bool en = true;

    /// <summary>
    /// Only SaveFile uses this folder and extension; LoadFile passes the bare name to
    /// Resources.Load.
    /// </summary>
    private string filePath = "Assets/Resources/";
    private string fileExt = ".txt";

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        EventManager.Subscribe("NewLevel", arg => LoadLevel(curLevel));
    }

    void SaveFile(string fileName, string fileData)
    {
        File.WriteAllText(filePath + fileName + fileExt, fileData);
    }

    string LoadFile(string fileName)
    {
        var t = Resources.Load(fileName) as TextAsset;
        if (t == null)
        {
            // A missing asset yields empty text, so LoadLevel blanks the sheet instead of failing.
            return string.Empty;
        }
        return t.text;
    }

    string LevelFileName(int level)
    {
        if (en)
        {
            lang = "en";
        }
        else
        {
            lang = "ru";
        }
        // Example: level 3 with en false gives "ruLevel3".
        return lang + "Level" + level;
    }

    public void SaveLavel(int level)
    {
        string fileName = LevelFileName(level);
  
        var ts = GetComponent<TextSheet>();

        SaveFile(fileName, ts.text.text);
    }

    public string LoadLevel(int level)
    {
        string fileName = LevelFileName(level);

        var ts = GetComponent<TextSheet>();
        ts.text.text= LoadFile(fileName);

        return ts.text.text;
    }
}
