/*
 * Loads the direksiyonsize float, golgeleracikmi flag and kaliteayarı index from PlayerPrefs into
 * the slider, toggle and dropdown at Start, and writes them back in ApplySettings before calling
 * SettingsAc on the Menu component on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{
    public GameObject kaliteayarı;
    public Slider DireksiyonSlider;
    public Dropdown kaliteDropdown;
    public Toggle Golgetoggle;
    public void Start()
    {
        nesneleriAyarla();
    }
    public void nesneleriAyarla()
    {
       kaliteayarı.SetActive(Golgetoggle.isOn);
        
        // A missing key reads as 0, so on first run (or after a saved 0) the size defaults to 1.
        if (PlayerPrefs.GetFloat("direksiyonsize") == 0)
        {
            PlayerPrefs.SetFloat("direksiyonsize", 1f);
        }
        DireksiyonSlider.value = PlayerPrefs.GetFloat("direksiyonsize");
        if (PlayerPrefs.GetInt("golgeleracikmi") == 1)
        {
            Golgetoggle.isOn = true;
            kaliteDropdown.value = PlayerPrefs.GetInt("kaliteayarı");
        }
        else 
        { 
            Golgetoggle.isOn = false;
        }
    }

    public void GolgeChanged()
    {
        kaliteayarı.SetActive(Golgetoggle.isOn);
    }

    public void ApplySettings()
    {
        PlayerPrefs.SetFloat("direksiyonsize", DireksiyonSlider.value);
        if (Golgetoggle.isOn)
        {
            PlayerPrefs.SetInt("golgeleracikmi", 1);
            // The dropdown index is saved only while the toggle is on, so turning it off keeps the
            // last saved kaliteayarı value.
            PlayerPrefs.SetInt("kaliteayarı", kaliteDropdown.value);
        }
        else
        {
            PlayerPrefs.SetInt("golgeleracikmi", 0);
        }
        GetComponent<Menu>().SettingsAc();
    }
}
