/*
 * Drives the paint-menu toggle and the replay button. Paint flips between the colour panel and the
 * menu button, drives the car Animator's "Paint" flag, and copies the open state to the camera
 * animation script.
 */
using UnityEngine;
using UnityEngine.UI;


public class Butonlar : MonoBehaviour {

    public KameraAnimasyon animKod;
    public GameObject Renkpanel;
    public GameObject MenuBtn;
    public bool RenkAcik;
    public Transform BaslangicPos;
    public GameObject mersedes;
    Animator ArabaAnimator;

    public void TekrarOyna(int sahne)
    {
        GetComponent<Loading>().Load(sahne);
    }

    void Start()
    {
        if (mersedes != null)
            ArabaAnimator = mersedes.GetComponent<Animator>();
    }

    public void Paint()
    {
        // On closing, the Animator receives true, which is the state before the flip.
        if(RenkAcik)
        {
            ArabaAnimator.SetBool("Paint", RenkAcik);
            RenkAcik = false;
            Renkpanel.SetActive(false);
            MenuBtn.SetActive(true);
        }
        else
        {
            // When the Animator is disabled, opening only enables it and leaves the flag alone;
            // otherwise it sends false, the state before the flip.
            if (ArabaAnimator.enabled == false)
            {
                ArabaAnimator.enabled = true;
            }
            else
                ArabaAnimator.SetBool("Paint", RenkAcik);

            RenkAcik = true;
            Renkpanel.SetActive(true);
            MenuBtn.SetActive(false);            
        }

        animKod.paintAcikmi = RenkAcik;
    }

}
