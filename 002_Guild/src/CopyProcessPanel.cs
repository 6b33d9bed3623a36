using System.Collections.Generic;

/// <summary>
/// A dungeon's progress overlay: the mission objects the dungeon lets the player use.
/// </summary>
public class CopyProcessPanel : UIScene
{
    public readonly List<int> useObjects = new List<int>();

    public bool IsCopyUseObject(int objectId)
    {
        return useObjects.Contains(objectId);
    }
}
