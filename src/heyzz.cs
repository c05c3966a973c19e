/*
 * On start, initializes the Heyzap ads SDK with no options flag, then opens its mediation test
 * suite.
 */
using UnityEngine;

public class heyzz : MonoBehaviour {

	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HeyzapAds.showMediationTestSuite();
	}
	
	void Update () {
	
	}
}
