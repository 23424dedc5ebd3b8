/*
 * Clicking this object's collider loads the scene named Level1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoosePatient : MonoBehaviour {
    void OnMouseDown(){
        Application.LoadLevel("Level1");
    }
}
