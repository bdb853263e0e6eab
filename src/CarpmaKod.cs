/*
 * Ends a level on the player's first outcome. Hitting an "Engel"-tagged collider places FailedCube
 * above the obstacle and opens the lose panel half a second later, and entering a "Finish" trigger
 * opens the win panel. panelAcik is shared by both paths, so only the first outcome counts. A
 * saved counter triggers an interstitial ad on every second counted event.
 */
using UnityEngine;

public class CarpmaKod : MonoBehaviour
{

    public GameObject KaybettinPanel;
    public GameObject KazandınPanel;
    public int kacinciLevel;
    bool panelAcik;
    public GameObject FailedCube;
    public int gecisSayisi;
    void Start()
    {
        gecisSayisi = PlayerPrefs.GetInt("reklam");

        // This raises the saved furthest-level record when this level is higher than it.
        if (PlayerPrefs.GetInt("ensonlevel") < kacinciLevel)
        {
            PlayerPrefs.SetInt("ensonlevel", kacinciLevel);
        }
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Engel" && !panelAcik == true)
        {
            FailedCube.transform.position = new Vector3( col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.5f, col.gameObject.transform.position.z);
            FailedCube.SetActive(true);
            panelAcik = true;
            Invoke("KayipPanelAc", 0.5f);

            gecisSayisi++;

            // For example, a saved count of 1 becomes 2, the ad shows, and 0 is saved; the
            // "reklam" key carries the count across scenes.
            if (gecisSayisi == 2)
            {
                ReklamScript.InsterstitialGoster();
                gecisSayisi = 0;
                Debug.Log("ReklamGosterildi ve sıfırlandı");
            }
            PlayerPrefs.SetInt("reklam", gecisSayisi);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Finish" && !panelAcik == true)
        {
            KazandınPanel.SetActive(true);
            panelAcik = true;

            // Only a win on the newest unlocked level unlocks the next one and counts toward the
            // ad; replaying an earlier level does neither.
            if (PlayerPrefs.GetInt("ensonlevel") == kacinciLevel)
            {
                PlayerPrefs.SetInt("ensonlevel", kacinciLevel + 1);

                gecisSayisi++;

                if (gecisSayisi == 2)
                {
                    ReklamScript.InsterstitialGoster();
                    gecisSayisi = 0;
                    Debug.Log("ReklamGosterildi ve sıfırlandı");
                }
                PlayerPrefs.SetInt("reklam", gecisSayisi);
            }
        }
    }

    void KayipPanelAc()
    {
        KaybettinPanel.SetActive(true);
    }

}
