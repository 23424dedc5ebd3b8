/*
 * Makes zaba the chosen animal when this picker entry is clicked. Of the six animal fields only
 * zaba stays active, and the picker canvas is disabled. Next, the tools are enabled through the
 * box object's AnimalCanvasTest, and the picker sprites and box are hidden by name.
 */
using UnityEngine;

public class AnimalSwap2 : MonoBehaviour {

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
		caterpillar.SetActive(false);
		pauk.SetActive(false);
		zaba.SetActive(true);
		

		// This runs ahead of hiding box, because Find skips inactive objects and would return
		// null.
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
