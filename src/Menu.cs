/*
 * Handles the main menu buttons: showing and hiding the level-select panel, toggling the settings
 * panel, and opening the store page.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public GameObject LevelSelectPanel;

    public GameObject SettingsPanel;

    bool ayarAcikMi;


    public void PanelAc()
    {
        LevelSelectPanel.SetActive(true);
    }

    public void Geri()
    {
        LevelSelectPanel.SetActive(false);
    }

    public void SettingsAc()
    {
        if(ayarAcikMi)
        {
            ayarAcikMi = false;
            SettingsPanel.SetActive(false);
        }
        else 
        {
            ayarAcikMi = true;
            SettingsPanel.SetActive(true);
        }

        // This runs on every toggle, open or close, and uses a Settings component on this same
        // object.
        GetComponent<Settings>().nesneleriAyarla();
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AlnoVex.CarParkour");
    }

}
