using UnityEngine;

public class Fading : MonoBehaviour
{
	public Texture2D fadeOutTexture;	// Texture that will overlay the screen. This can be a black image or a loading graphic.
	public float fadeSpeed = 0.8f;		// Fade speed

	private int drawDepth = -1000;		// Texture's order in the draw hierarchy: a low number means it renders on top
	private float alpha = 1.0f;			// Texture's alpha value between 0 and 1
	private int fadeDir = -1;			// Direction to fade: in = -1 or out = 1

	/// <summary>
	/// Runs for several GUI events a frame, so alpha steps on the repaint alone, once a frame, by
	/// fadeDir * fadeSpeed * deltaTime; at 0.8 a full fade takes about 1.25 seconds.
	/// </summary>
	void OnGUI ()
	{
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir * fadeSpeed * Time.deltaTime;		// Fade in/out using time
		alpha = Mathf.Clamp01(alpha);						// Force alpha to 0/1
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);		// Set color's alpha to this alpha value
		GUI.depth = drawDepth;								// Make black texture render on top
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);	// Draw the black texture
	}

	/// <summary>
	/// Sets the fade direction (-1 fades in, 1 fades out) and returns fadeSpeed so callers can time
	/// a scene change.
	/// </summary>
	public float BeginFade (int direction)
	{
		fadeDir = direction;
		return (fadeSpeed);
	}

	/// <summary>
	/// Each newly loaded scene starts covered and fades back in.
	/// </summary>
	void OnLevelWasLoaded (){		// When we enter a new level
		BeginFade(-1);				// Fade back in
	}
}
