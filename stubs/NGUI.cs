// A small replacement for the two NGUI widgets that DB_LoadingScreen uses; not NGUI itself.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour
{
	float fill;
	public bool invert;

	// The filled fraction of the sprite, kept within 0 to 1.
	public float fillAmount
	{
		get => fill;
		set => fill = Math.Clamp(value, 0f, 1f);
	}
}

public class UILabel : MonoBehaviour
{
}
