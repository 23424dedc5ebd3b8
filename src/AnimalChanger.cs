/*
 * Makes the caterpillar the chosen animal when this picker entry is clicked. The six animal fields
 * are set so that only caterpillar is active, and the picker canvas is disabled. The tools are
 * then switched on through the box object's AnimalCanvasTest, and the picker sprites and box are
 * hidden by name.
 */
using UnityEngine;

public class AnimalChanger : MonoBehaviour {

	public Canvas animalCanvas;
	public bool animalSelected;

	public GameObject zaba;
	public GameObject pauk;
	public GameObject caterpillar;
	public GameObject lizard;
	public GameObject bug;
	public GameObject snake;

	// Use this for initialization
	void Start () {

		snake.SetActive(false);
		lizard.SetActive(false);
		bug.SetActive(false);
		caterpillar.SetActive(false);
		pauk.SetActive(false);
		zaba.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		animalSelected = true;
		animalCanvas.enabled = false;

		snake.SetActive(false);
		lizard.SetActive(false);
		bug.SetActive(false);
		caterpillar.SetActive(true);
		pauk.SetActive(false);
		zaba.SetActive(false);
		
		// This must run before box is deactivated below, because Find cannot see inactive objects.
		GameObject.Find("box").GetComponent<AnimalCanvasTest>().UkljuciCanvas();

		GameObject.Find("caterpillar").SetActive(false);
		GameObject.Find("lizard").SetActive(false);
		GameObject.Find("spider").SetActive(false);
		GameObject.Find("frog").SetActive(false);
		GameObject.Find("snake").SetActive(false);
		GameObject.Find("bug").SetActive(false);
		GameObject.Find("box").SetActive(false);
	}

	
}
