// Small working replacement for the 2D Toolkit classes that src/ calls (tk2dSprite, its sprite
// collection, tk2dSpriteAnimator, tk2dButton), written from their callers: no drawing, only the
// state the game sets and reads.
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public readonly string[] spriteNames;

    public tk2dSpriteCollectionData(params string[] spriteNames)
    {
        this.spriteNames = spriteNames;
    }

    // -1 when the collection has no sprite of that name.
    public int GetSpriteIdByName(string name)
    {
        return System.Array.IndexOf(spriteNames, name);
    }
}

public class tk2dSprite : Component
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int SortingOrder;
    public tk2dSpriteCollectionData Collection;
    public int spriteId;

    public string CurrentSprite
    {
        get { return Collection.spriteNames[spriteId]; }
    }

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}

public class tk2dSpriteAnimator : Component
{
    public bool Playing = true;

    public void Stop()
    {
        Playing = false;
    }
}

// Pressed while enabled, it sends its message name to its target object.
[RequireComponent(typeof(BoxCollider2D))]
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseDown()
    {
        targetObject.SendMessage(messageName);
    }
}
