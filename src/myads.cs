/*
 * Shows a Unity Ads ad on a button press. Show is called in both branches, which differ only in
 * the text they log.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class myads : MonoBehaviour {

	void Start () {
	}

public void butonClick()
    {
                if (Advertisement.IsReady())
            {
            print("robin is");

                Advertisement.Show();
            }
            else
            {
            print("robin is 2222222222222222222222");

                Advertisement.Show();
            }
    }
}
