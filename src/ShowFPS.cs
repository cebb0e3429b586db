using UnityEngine;

/// <summary>
/// Debug drawing on the main camera.
/// </summary>
public class ShowFPS : MonoBehaviour
{
	/// <summary>
	/// Draws the four edges of position + [xRange.x, xRange.y] x [yRange.x, yRange.y].
	/// </summary>
	public void ShowRect(Vector3 position, Vector2 xRange, Vector2 yRange)
	{
		Vector3 a = position + new Vector3(xRange.x, yRange.x);
		Vector3 b = position + new Vector3(xRange.y, yRange.x);
		Vector3 c = position + new Vector3(xRange.y, yRange.y);
		Vector3 d = position + new Vector3(xRange.x, yRange.y);
		Color color = new Color(0, 1, 0);
		Debug.DrawLine(a, b, color);
		Debug.DrawLine(b, c, color);
		Debug.DrawLine(c, d, color);
		Debug.DrawLine(d, a, color);
	}
}
