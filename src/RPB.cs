/*
 * Shows x-ray progress as a radial fill, a count label and a numbered sprite, with the count read
 * from the Bones component on XrayCanvas. When the count reaches 6, it waits 3 s, closes the x-ray
 * canvas, shows bandACanvas, restores XrayTrigger's canvas and colliders, hides the trigger
 * objects, sets xrayU on ProgressControl and calls its SveGotovo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RPB : MonoBehaviour {

    public Transform LoadingBar;
    public Transform TextIndicator;
    public Transform TextLoading;
    public Canvas xrayCanvas;
    /// <summary>
    /// Overwritten from Bones.count on each CountThis call.
    /// </summary>
    [SerializeField]
    public int currentAmount;

    public GameObject bandACanvas;

    public Sprite broj1;
    public Sprite broj2;
    public Sprite broj3;
    public Sprite broj4;
    public Sprite broj5;
    public Sprite broj6;

    /// <summary>
    /// Set once the count reaches 6; it stops Update from starting further counts.
    /// </summary>
    bool zavrseno;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Starts a new count every frame until the count reaches 6; from then on only the one
        // delayed completion runs.
        if (!zavrseno)
        {
            StartCoroutine(CountThis());
        }
	}

    IEnumerator CountThis()
    {
        Text output = TextIndicator.GetComponent<Text>();
        
       currentAmount = GameObject.Find("XrayCanvas").GetComponent<Bones>().count;
        // The bar fills a sixth per bone, so it is full exactly at 6.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 6f;
        VratiSpriteove();
        // For example, a count of 4 gives fillAmount 4/6 ≈ 0.667, the label "4/6" and the sprite
        // broj4.
        if (currentAmount < 6)
        {
            output.text = currentAmount.ToString() + "/6";
        }
        else
        {
            output.text = currentAmount.ToString() + "/6";
            // Any count of 6 or more is shown as "6/6".
            output.text = "6/6";
            zavrseno = true;

            yield return new WaitForSeconds(3f);
            xrayCanvas.enabled = false;
            bandACanvas.SetActive(true);
            // XrayTrigger's methods are called before it is deactivated, because GameObject.Find
            // can't locate it once it is inactive.
            GameObject.Find("XrayTrigger").GetComponent<XrayTrigger>().UkljuciCanvas();
            GameObject.Find("XrayTrigger").GetComponent<XrayTrigger>().UkljuciCol();
            GameObject.Find("XrayTrigger").SetActive(false);
            GameObject.Find("XrayTrigger1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().xrayU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
        }
    }

    /// <summary>
    /// Chooses the sprite for counts 1 to 6; for 0 or above 6 the current sprite is left unchanged.
    /// </summary>
    void VratiSpriteove()
    {
        if(currentAmount == 1)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj1;
        }

        if (currentAmount == 2)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj2;
        }

        if (currentAmount == 3)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj3;
        }

        if (currentAmount == 4)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj4;
        }

        if (currentAmount == 5)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj5;
        }

        if (currentAmount == 6)
        {
            GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite = broj6;
        }
    }
}
