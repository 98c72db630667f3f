// Stand-in for the NGUI widgets that src/map.cs uses (outside code, not served).
using UnityEngine;

/// <summary>
/// A text label.
/// </summary>
public class UILabel : MonoBehaviour
{
	/// <summary>
	/// The text shown.
	/// </summary>
	public string text;
}

/// <summary>
/// A sprite from an atlas.
/// </summary>
public class UISprite : MonoBehaviour
{
	/// <summary>
	/// The name of the sprite shown.
	/// </summary>
	public string spriteName;
}
