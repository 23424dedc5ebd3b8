/*
 * Drives a six-step radial progress display for the x-ray stage. While the count is below 6, each
 * frame sets the fill to currentAmount / 6, picks the digit sprite and writes "n/6". At 6 or more,
 * it runs the finishing sequence: ads after 1.5 s, then after 3 s the x-ray UI is removed,
 * bandACanvas is shown and, if XrayTrigger exists, ProgressControl is told the x-ray step is done.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class RPB1 : MonoBehaviour {

	public Transform LoadingBar;
	public Transform TextIndicator;
	public Transform TextLoading;
	public Canvas xrayCanvas;

	[SerializeField]
	public int currentAmount = 0;

	public GameObject bandACanvas;
				
	public Sprite broj1,broj2,broj3,broj4,broj5,broj6;
	public GameObject xrayC;
	bool zavrseno;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A new count starts every frame until currentAmount reaches 6; then the finishing sequence
		// and its ads run once.
		if (!zavrseno)
		{
			// Below 6, CountThis never yields, so each started coroutine finishes within the same
			// frame.
			StartCoroutine(CountThis());
		}
	}
	IEnumerator CountThis()
	{		
		Text output = TextIndicator.GetComponent<Text>();
		// The bar fills a sixth per film, so it is full exactly at 6.
		LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 6f;
		VratiSpriteove();
		
		if(currentAmount < 6)
		{
			output.text = currentAmount.ToString() + "/6";
		}
		else 
		{
			output.text = currentAmount.ToString() + "/6";
			// This overwrites the line above, so a count above 6 still reads "6/6".
			output.text = "6/6";
			// This is set before the yield so that later frames stop starting CountThis; otherwise
			// every frame would begin another finishing sequence and another round of ads.
			zavrseno = true;

			StartCoroutine(WaitForSecond3());
			
			yield return new WaitForSeconds(3);
			
			xrayCanvas.enabled = false;
			Destroy(xrayC);
			if(bandACanvas != null){
				bandACanvas.SetActive(true);}
			// XrayItem must be active at this point, or Find returns null and the rest of the
			// sequence throws.
			Destroy(GameObject.Find("XrayItem").GetComponent<BoxCollider2D>());
			
			if(GameObject.Find("XrayTrigger") != null)
		    {
				// These calls come before XrayTrigger is deactivated on the next lines, because
				// Find would no longer locate it afterwards.
				GameObject.Find("XrayTrigger").GetComponent<XrayTrigger>().UkljuciCanvas();
				GameObject.Find("XrayTrigger").GetComponent<XrayTrigger>().UkljuciCol();
				GameObject.Find("XrayTrigger").SetActive(false);
				GameObject.Find("Pukotine").SetActive(false);
				GameObject.Find("Kosti").SetActive(false);
				GameObject.Find("XrayTrigger1").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().xrayU = true;
				GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
			}		
		}
	}

	/// <summary>
	/// Only counts 1 to 6 change the sprite; 0 or values above 6 keep the current one.
	/// </summary>
	void VratiSpriteove(){
		
		if(currentAmount == 1){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj1;
		}
		
		if(currentAmount == 2){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj2;
		}
		
		if(currentAmount == 3){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj3;
		}
		
		if(currentAmount == 4){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj4;
		}
		
		if(currentAmount == 5){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj5;
		}
		
		if(currentAmount == 6){
			GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj6;
		}
		
	}
	/// <summary>
	/// This starts together with the 3 s wait, so the ad calls fire halfway through it.
	/// </summary>
	IEnumerator WaitForSecond3()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterR();
		Debug.Log("Radi");
	}
}
