/*
 * Base board element: a position, a tint that starts white, an element type and a Clear that does
 * nothing unless overridden.
 */
using UnityEngine;

public class GameElement
{
	public virtual GamePosition Position { get; set; }
	
	private Color _rgbColor = Color.white;

	public virtual Color RGBcolor
	{
		get { return _rgbColor; }
		set { _rgbColor = value; }
	}

	public virtual ElementType ElementType { get; set; }

	public virtual void Clear()
	{
	}
}
