/*
 * Applies MySortingLayer and MySortingOrderInLayer to a MeshRenderer and logs the result. If
 * MyRenderer is unassigned, it uses the MeshRenderer on this object.
 */
using UnityEngine;

public class RendererTest : MonoBehaviour {
	
	public MeshRenderer MyRenderer;

	public string MySortingLayer;
	public int MySortingOrderInLayer;

	// Use this for initialization
	void Start () 
	{
		if(MyRenderer == null)
			MyRenderer = this.GetComponent<MeshRenderer>();

		SetLayer();
	}
	
	/// <summary>
	/// The null check is repeated here so that a call made before Start still finds the renderer.
	/// </summary>
	public void SetLayer()
	{
		if(MyRenderer == null)
			MyRenderer = this.GetComponent<MeshRenderer>();

		MyRenderer.sortingLayerName = MySortingLayer;
		MyRenderer.sortingOrder = MySortingOrderInLayer;

		Debug.Log(MyRenderer.sortingLayerName+" "+MyRenderer.sortingOrder);
	}
}
