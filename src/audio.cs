/*
 * Toggles sound with two sprite buttons, son_on and son_off, storing the choice in the "audio"
 * preference (1 on, 2 off). On the first frame it restores an off setting, and each click hides
 * the clicked button and shows the other.
 */
using UnityEngine;

public class audio : MonoBehaviour {
	private GameObject son_on;
	private GameObject son_off;
	private Vector3 hauteur_max;
	/// <summary>
	/// Keeps the Update check to a single run.
	/// </summary>
	private bool active = true;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (active) {
			son_on = GameObject.Find ("/Background/son_on");
			son_off = GameObject.Find ("/Background/son_off");
			if (gameObject == son_on || gameObject == son_off) {
				// Any other value, including an unset key, keeps the scene's default visibility.
				if(PlayerPrefs.GetInt("audio")==2){
					son_off.renderer.enabled = true;
					son_off.collider2D.enabled = true;
					son_on.renderer.enabled = false;
					son_on.collider2D.enabled = false;
				}
			}
			active = false;
		}
	}

	void OnMouseDown()
	{
		son_on = GameObject.Find ("/Background/son_on");
		son_off = GameObject.Find ("/Background/son_off");
		if (gameObject == son_on || gameObject == son_off) {
			// Only the visible button has an enabled collider, so whichever was clicked decides
			// the new state.
			if(son_on.renderer.enabled )
			{
				son_off.renderer.enabled = true;
				son_off.collider2D.enabled = true;
				PlayerPrefs.SetInt("audio",2);
			}
			else{
				son_on.renderer.enabled = true;
				son_on.collider2D.enabled = true;
				PlayerPrefs.SetInt("audio",1);
			}
			gameObject.renderer.enabled = false;
			gameObject.collider2D.enabled = false;
		}
	}
}
