using UnityEngine;

public class cash_img_anim : MonoBehaviour {
    public float fadeout_amount;
    private bool falg;
	// Use this for initialization
	void Start () {

        falg = false;
	}
	
	// Update is called once per frame
	void Update () {
        UnityEngine.UI.Image img = transform.GetComponent<UnityEngine.UI.Image>();
        // Alpha falls by fadeout_amount every frame, so the speed of the fade depends on frame
        // rate.
        img.color = img.color - new Color(0, 0, 0, fadeout_amount);

        if (gameObject.activeInHierarchy && !falg)
        {
            falg = true;
            // Opacity is reset once a second, so the fade repeats while the object is active.
            Invoke("abc", 1);
        }
    }


    void abc() {
        transform.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 1);
        falg = false;
    }
}
