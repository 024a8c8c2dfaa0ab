// Stand-in for the NGUI toolkit: a label's text, and a position tween that jumps to its end at once.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;

	public void PlayForward() { transform.position = to; }
	public void PlayReverse() { transform.position = from; }
}
