/*
 * Switches the scene into a minigame when a collider tagged Capsule enters this trigger. The
 * minigame canvas, sound, laser and four sprites appear, while the home, back, canvas and tool
 * objects are deactivated and the tools' colliders are turned off. Start hides the minigame pieces
 * so nothing shows before that contact. UkljuciCanvas and UkljuciCol are the public counterparts
 * that bring the UI objects and colliders back. IskljuciCol and UkljuciCol reach the same twelve
 * objects by name through GameObject.Find, which only finds active objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanvasTrigger : MonoBehaviour {

	public Canvas miniGameCanvas;
	public bool isSelected2 = false;
	public bool isSelected3 = false;
	public GameObject boy;
	public GameObject test;
	public GameObject drama;
	public GameObject fml;
	public GameObject kocka;
	public GameObject laser;
	public GameObject flasteri;
	public GameObject xray;
	public GameObject home;
	public GameObject back;
	public GameObject canvas;
	public GameObject virus;
	public GameObject miniGameSound;
	public GameObject miniGameC1;
	public GameObject flaster1;

	// Use this for initialization
	void Start () {
        // Every minigame piece starts hidden. The laser's whole object is deactivated, not just
        // its sprite, so it does nothing until a Capsule-tagged collider arrives.
        miniGameCanvas.enabled = false;
		boy.GetComponent<SpriteRenderer>().enabled = false;
		test.GetComponent<SpriteRenderer>().enabled = false;
		drama.GetComponent<SpriteRenderer>().enabled = false;
		fml.GetComponent<SpriteRenderer>().enabled = false;
		laser.SetActive(false);
		miniGameSound.SetActive(false);
	}

	public void OnTriggerEnter2D (Collider2D col) {
		if (col.gameObject.tag == "Capsule"){
			// virus and miniGameCanvas are optional here. miniGameSound, boy, test, drama, fml,
			// laser, home, back and canvas are used without a check and must be assigned.
			if (virus != null){
				virus.SetActive(true);
			}
			if (miniGameCanvas != null){
				miniGameCanvas.enabled = true;
			}
			miniGameSound.SetActive(true);
			boy.GetComponent<SpriteRenderer>().enabled = true;
			test.GetComponent<SpriteRenderer>().enabled = true;
			drama.GetComponent<SpriteRenderer>().enabled = true;
			fml.GetComponent<SpriteRenderer>().enabled = true;
			// The sprite renderer is switched on before SetActive(true), so the laser appears with
			// its sprite even if that renderer had been left disabled.
			laser.GetComponent<SpriteRenderer>().enabled = true;
			laser.SetActive(true);

			if (flasteri != null){
				flasteri.SetActive(false);
			}
			if (xray != null){
				xray.SetActive(false);
			}

			// These are the same objects that UkljuciCanvas reactivates, together with flasteri,
			// xray and miniGameC1.
			home.SetActive(false);
			back.SetActive(false);
			canvas.SetActive(false);
			if (miniGameC1 != null){
				miniGameC1.SetActive(false);
			}
			// The colliders turned off include the one on the object named Capsule, which stops
			// that collider from raising more trigger contacts while the minigame is open.
			IskljuciCol();
			GameObject.Find("TestTube").GetComponent<SpriteRenderer>().enabled = false;

			// When GetIsTest on flaster1's bandAidFollow is already true, entering the minigame
			// also closes the band-aid step. Its objects are hidden, and the SliderCanvas
			// ProgressControl is marked flasterUradjen before SveGotovo runs.
			if (flaster1.GetComponent<bandAidFollow>().GetIsTest()) {
				flaster1.SetActive(false);
				if (GameObject.Find("beliFlaster") != null){
					GameObject.Find("beliFlaster").SetActive(false);
				}
				flasteri.SetActive(false);
				GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().flasterUradjen = true;
				GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
			}
		}
	}

	public void UkljuciCanvas(){
		if (flasteri != null){
			flasteri.SetActive(true);
		}
		if (xray != null){
			xray.SetActive(true);
		}
		home.SetActive(true);
		back.SetActive(true);
		canvas.SetActive(true);

		if (miniGameC1 != null){
			miniGameC1.SetActive(true);
		}
	}

	/// <summary>
	/// flaster and stapici are switched through a 3D BoxCollider, and the rest through a
	/// BoxCollider2D. testSwap, testSwapBack and ZeniceObj have no check, so they must be present
	/// and active when this runs.
	/// </summary>
	public void IskljuciCol(){
		if (GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("flaster") != null){
			GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
		}
		if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("stapici") != null){
			GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = false;
		}
		if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = false;
		}
		GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = false;
		if (GameObject.Find("tuferi") != null){
			GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = false;
		}
		GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = false;
		if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Re-enables exactly the twelve colliders that IskljuciCol disables, with the same collider
	/// types and checks; only the order of the lookups differs.
	/// </summary>
	public void UkljuciCol(){
		if (GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameObject.Find("stapici") != null){
			GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = true;
		}
		if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = true;
		}
		GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = true;
		if (GameObject.Find("tuferi") != null){
			GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = true;
		}
		GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = true;
		if (GameObject.Find("flaster") != null){
			GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = true;
		}
		if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null){
			GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = true;
		}
	}
}
