/*
 * Shows an animal picker one second after this object is clicked. Start hides the picker canvas,
 * the six animal sprites, the tool objects, pSound, vC, winS and four scene objects found by name,
 * and it shows pointerB. OnMouseDown starts WaitAndClose, which after the delay shows the canvas,
 * the sprites and pSound, and hides homeC, backC, pointerB and the box sprite. UkljuciCanvas is
 * the later step that brings the tools back once an animal has been picked.
 */
using UnityEngine;
using System.Collections;

public class AnimalCanvasTest : MonoBehaviour {

	public Canvas animalCanvas;
	public bool isSelected5 = false;

	public GameObject snake;
	public GameObject bug;
	public GameObject caterpillar;
	public GameObject lizard;
	public GameObject frog;
	public GameObject spider;

	public GameObject flasteri;
	public GameObject xray;
	public GameObject laser;
	public GameObject toyz;
	public GameObject canvas;
	public GameObject clamps;
	public GameObject virusC;
	public GameObject toyzC;
	public GameObject homeC;
	public GameObject backC;
	public GameObject pSound;
	public GameObject vC;
	public GameObject winS;
	public GameObject pointerB;

	public GameObject animalCanvass;
	
	// Use this for initialization
	void Start () {

		pointerB.SetActive(true);

		animalCanvas.enabled = false;

		snake.GetComponent<SpriteRenderer>().enabled = false;
		bug.GetComponent<SpriteRenderer>().enabled = false;
		caterpillar.GetComponent<SpriteRenderer>().enabled = false;
		lizard.GetComponent<SpriteRenderer>().enabled = false;
		frog.GetComponent<SpriteRenderer>().enabled = false;
		spider.GetComponent<SpriteRenderer>().enabled = false;

		// GameObject.Find returns only active objects, so these four must be active when Start
		// runs; if one is missing, the call throws and the lines after it never run.
		GameObject.Find("LeviSlider").SetActive(false);
		GameObject.Find("testSwap").SetActive(false);
		GameObject.Find("testSwapBack").SetActive(false);
		GameObject.Find("bandAidCanvas").GetComponent<Canvas>().enabled = false;

		flasteri.SetActive(false);
		xray.SetActive(false);
		laser.SetActive(false);
		toyz.SetActive(false);
		canvas.SetActive(false);
		clamps.SetActive(false);
		virusC.SetActive(false);
		toyzC.SetActive(false);
		pSound.SetActive(false);
		vC.SetActive(false);
		winS.SetActive(false);

		animalCanvass.SetActive(false);
	}
	
	void OnMouseDown () 
	{
		// Each click starts its own coroutine, so two quick clicks run the opening twice.
		isSelected5 = true;
		if(isSelected5)
		{
			StartCoroutine(WaitAndClose (1));
		}
	}

	IEnumerator WaitAndClose (float time) 
	{
		yield return new WaitForSeconds (time);
		animalCanvass.SetActive(true);

		animalCanvas.enabled = true;
		pSound.SetActive(true);

		snake.GetComponent<SpriteRenderer>().enabled = true;
		bug.GetComponent<SpriteRenderer>().enabled = true;
		lizard.GetComponent<SpriteRenderer>().enabled = true;
		frog.GetComponent<SpriteRenderer>().enabled = true;
		caterpillar.GetComponent<SpriteRenderer>().enabled = true;
		spider.GetComponent<SpriteRenderer>().enabled = true;

		homeC.SetActive(false);
		backC.SetActive(false);

		pointerB.SetActive(false);

		GameObject.Find("box").GetComponent<SpriteRenderer>().enabled = false;
	}

	//enable canvas
	public void UkljuciCanvas () {
		// The animal pick scripts call this on the box object; vC and winS stay hidden.
		flasteri.SetActive(true);
		xray.SetActive(true);
		laser.SetActive(true);
		toyz.SetActive(true);
		canvas.SetActive(true);
		clamps.SetActive(true);
		virusC.SetActive(true);
		toyzC.SetActive(true);
		homeC.SetActive(false);
		backC.SetActive(false);
	}
}
