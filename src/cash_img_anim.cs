/*
 * Fades this Image by lowering its alpha by fadeout_amount every frame, and while active schedules
 * a reset one second later that restores it to opaque white.
 */
using UnityEngine;

public class cash_img_anim : MonoBehaviour {
    public float fadeout_amount;
    private bool reset_pending;
	// Use this for initialization
	void Start () {

        reset_pending = false;
	}
	
	// Update is called once per frame
	void Update () {
        UnityEngine.UI.Image img = transform.GetComponent<UnityEngine.UI.Image>();
        img.color = img.color - new Color(0, 0, 0, fadeout_amount);

        // The flag keeps at most one reset pending at a time.
        if (gameObject.activeInHierarchy && !reset_pending)
        {
            reset_pending = true;
            Invoke("reset_opacity", 1);
        }
    }


    void reset_opacity() {
        transform.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 1);
        reset_pending = false;
    }
}
