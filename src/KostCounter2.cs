/*
 * Counts Kost3-tagged objects entering this trigger: each one is snapped through its XrayFollow2
 * and adds one to currentAmount on the RPB1 of RadialProgressBar.
 */
using UnityEngine;

public class KostCounter2 : MonoBehaviour {
    public bool snapped;
    GameObject kost;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Kost3")
        {
            kost = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                kost.GetComponent<XrayFollow2>().SnapToTrigger();
                // Turning off the entrant's collider stops it from triggering again, so each
                // object counts once.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("RadialProgressBar").GetComponent<RPB1>().currentAmount++;
            }

        }
    }


}
