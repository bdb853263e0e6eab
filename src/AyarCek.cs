/*
 * Sets one scene light's shadows at startup from saved preferences: hard shadows when the shadow
 * flag equals 1, with resolution chosen by the saved quality level, otherwise none. A missing key
 * reads as 0, so shadows default to off.
 */
using UnityEngine;

public class AyarCek : MonoBehaviour {

    public Light isik_kaynagi;

    void Start () {
		
        if (PlayerPrefs.GetInt("golgeleracikmi") == 1
            )
        {
            isik_kaynagi.shadows = LightShadows.Hard;
            // Quality 0 to 3 maps to Low through VeryHigh; any other value leaves the light's
            // resolution unchanged.
            if (PlayerPrefs.GetInt("kaliteayarı") == 0)
            {
                isik_kaynagi.shadowResolution = UnityEngine.Rendering.LightShadowResolution.Low;
            }
            else if (PlayerPrefs.GetInt("kaliteayarı") == 1)
            {
                isik_kaynagi.shadowResolution = UnityEngine.Rendering.LightShadowResolution.Medium;
            }
            else if (PlayerPrefs.GetInt("kaliteayarı") == 2)
            {
                isik_kaynagi.shadowResolution = UnityEngine.Rendering.LightShadowResolution.High;
            }
            else if (PlayerPrefs.GetInt("kaliteayarı") == 3)
            {
                isik_kaynagi.shadowResolution = UnityEngine.Rendering.LightShadowResolution.VeryHigh;
            }
        }
        else
            isik_kaynagi.shadows = LightShadows.None;
    }
}
