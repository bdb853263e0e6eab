/*
 * Copies paintAcikmi, which Butonlar.Paint sets, into the Animator's "PaintIsTrue" flag every
 * frame.
 */
using UnityEngine;

public class KameraAnimasyon : MonoBehaviour {

    public bool paintAcikmi;
    public Animator animator;

	
	void Start () {
        animator = GetComponent<Animator>();
	}
	

	void Update () {
        animator.SetBool("PaintIsTrue", paintAcikmi);
	}
}
