/*
 * Plain shared state for the line being drawn, read and written by lignevalid.
 */
using UnityEngine;

public class ligne : MonoBehaviour {
	
	public string[] final;
	public string modif ="non";
	public string depart=string.Empty;
	public string axe=string.Empty;
	public string nom=string.Empty;
	public int i=1;
	
	void Start () {
		
	}
		
	void Update () {
	
	}

}
