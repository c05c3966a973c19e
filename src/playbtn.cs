using UnityEngine;

public class playbtn : MonoBehaviour {

	public UIPanel levelPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// NGUI calls this on tap; levelPanel must be assigned, and is only shown, never hidden.
	/// </summary>
	void OnClick(){
		levelPanel.gameObject.SetActive(true);
	}
}
