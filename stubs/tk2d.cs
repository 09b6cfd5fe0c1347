// Stand-in for the 2D Toolkit sprite library: sprites by name with no pixels (the art is a blank placeholder), and buttons that send their messages.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly string[] spriteNames;
	public tk2dSpriteCollectionData(params string[] spriteNames) { this.spriteNames = spriteNames; }
	public int GetSpriteIdByName(string name) { return Array.IndexOf(spriteNames, name); }
}

public class tk2dBaseSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}

// On a press it sends messageName (with messageArg where set) to targetObject, on release releaseMessage; a disabled button sends nothing.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "", releaseMessage = "";
	public object messageArg;

	void OnMouseDown()
	{
		if (enabled && messageName != "") targetObject.SendMessage(messageName, messageArg);
	}

	void OnMouseUp()
	{
		if (enabled && releaseMessage != "") targetObject.SendMessage(releaseMessage);
	}
}
