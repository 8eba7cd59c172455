/// <summary>
/// Moves the shared LevelBuilder instance on to the next level.
/// </summary>
public static class PlayerData
{
    public static void TextIsOpen()
    {
        LevelBuilder.instance.curLevel++;
    }
}
