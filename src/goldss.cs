using UnityEngine;

public class goldss : MonoBehaviour
{
    public GameObject goldsText;
    private UILabel goldsLabel;    
    // Use this for initialization
    void Start()
    {
        // Runs once per object load; each load adds the run's coins again.
        PlayerPrefs.SetInt("Golds", PlayerPrefs.GetInt("Golds", 0)+BikeController.coinsCollected);    
    }

    // Update is called once per frame
    void Update()
    {
        goldsLabel=goldsText.GetComponent<UILabel>();
        goldsLabel.text=PlayerPrefs.GetInt("Golds").ToString();
    }      
}
