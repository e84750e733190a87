using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Goal : MonoBehaviour {

    public GameObject obj;
    public GameObject panel;
    public LookAtTargetController arrow;
	// Use this for initialization
	void Start () {
        panel.SetActive(false);
	}

    void Update() {

    }

    /// <summary>
    /// A collider tagged Udar shows obj and points the arrow at it.
    /// </summary>
    void OnTriggerEnter(Collider col){
        if(col.tag == "Udar"){
            panel.SetActive(true);
            StartCoroutine(pan());
            obj.SetActive(true);
            arrow.Target = obj.transform;
        }
    }

    /// <summary>
    /// Hides the panel one second after each entry.
    /// </summary>
    IEnumerator pan() {
        yield return new WaitForSeconds(1);
        panel.SetActive(false);
    }
}
