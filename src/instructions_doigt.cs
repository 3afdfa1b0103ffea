/*
 * Serves the instructions scene. Its private methods are not called in this file, so they are
 * reached by name from outside, for example by animation events. After Trace_orange and until
 * Stop_Trace_orange, Update draws an orange line from a fixed point to this object.
 */
using UnityEngine;

public class instructions_doigt : MonoBehaviour {
	GameObject ligne;
	bool trace_orange;
	Vector3 hauteur_max;
	// Use this for initialization
	void Start ()
	{

	}

	
	// Update is called once per frame
	void Update ()
	{
	
	if(trace_orange==true)
		
		{
		
	ligne= GameObject.Find("Ligne");
	LineRenderer line = ligne.GetComponent<LineRenderer> ();
		line.SetWidth(0.2F, 0.2F);
		line.SetVertexCount (2);
		line.SetPosition (0, new Vector3 (-1.35f, -2.05f, -2f));
	
		Texture2D orange=(Texture2D) Resources.Load("Background/instructions/Ligne_orange_instructions");
		line.material.mainTexture =orange;
			// Only the end point follows this object, divided by Menu1.scale when it is nonzero:
			// position (2,1) with scale 2 gives (1,0.5).
			if (Menu1.scale != 0) {
				line.SetPosition (1, new Vector3 (transform.position.x/Menu1.scale, transform.position.y/Menu1.scale, -2f));
			
			
			}
			else
			{
			
					line.SetPosition (1, new Vector3 (transform.position.x, transform.position.y, -2f));
			
			}
			
}
		
	}
	
	void diminuer_figure()
	{
		
	GameObject.Find("Figure_instructions").animation.Play("Instructions_figure2");
	}
	
	void Select_orange()
	{
		
		GameObject.Find("orange_instructions").animation.Play("Instructions_couleur2");
	}
	
	void Trace_orange()
	{
	trace_orange=true;
	
	}
	void Stop_Trace_orange()
	{
	trace_orange=false;
	}
	
	void Afficher_jouer()
	{
	GameObject.Find("jouer_instructions").animation.Play("Instructions_jouer");
	GameObject.Find("jouer_instructions").gameObject.collider2D.enabled=true;
	GameObject.Find("jouer_instructions_text").animation.Play("Instructions_jouer2");
	{
			// The button and its text are both centred half the button's height above the screen
			// bottom, so the button's bottom edge meets the screen's.
			hauteur_max = new Vector3 (0,GameObject.Find("jouer_instructions").collider2D.bounds.size.y, 0); 
			Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 1)); //point a gauche de la camera
			 GameObject.Find("jouer_instructions").transform.position = new Vector3 (GameObject.Find("jouer_instructions").transform.position.x, ancre.y + (hauteur_max.y / 2), GameObject.Find("jouer_instructions").transform.position.z);
			 GameObject.Find("jouer_instructions_text").transform.position = new Vector3 (GameObject.Find("jouer_instructions_text").transform.position.x, ancre.y + (hauteur_max.y / 2), GameObject.Find("jouer_instructions_text").transform.position.z);
		
	}
			
	
	}
}
