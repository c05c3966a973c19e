using UnityEngine;

public class goldss : MonoBehaviour
{
    public GameObject goldsText;
    private UILabel goldsLabel;    
    // Use this for initialization
    void Start()
    {
        // Runs once per object load; the run's coins are spent once added, so a reload adds none.
        PlayerPrefs.SetInt("Golds", PlayerPrefs.GetInt("Golds", 0)+BikeController.coinsCollected);    
        BikeController.coinsCollected = 0;
    }

    // Update is called once per frame
    void Update()
    {
        goldsLabel=goldsText.GetComponent<UILabel>();
        goldsLabel.text=PlayerPrefs.GetInt("Golds").ToString();
    }      
}
