/*
 * Handles one vertex of the puzzle drawing: pressing on a vertex starts the shared line object
 * named Ligne, hovering another vertex stretches it to there and finds the edge of Forme1 joining
 * the two, and releasing the mouse records that edge with the chosen colour in
 * Resultat.resultatjoueur. On release the drawn line is moved under Valid and a fresh Ligne is
 * cloned from the lignesuivante prefab to take its place. The ligne component carries the state
 * between these steps in its modif, depart, nom and axe fields. Every vertex runs this code, so
 * the shared line's state decides what a release does.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sommet : MonoBehaviour {

	private GameObject couleur;
	private GameObject ligne;
	private GameObject valid;
	private GameObject verrouille;
	private GameObject foreground;
	private GameObject resultat;
	/// <summary>
	/// Colour name used for the line; it keeps its value between calls, which the colour loops
	/// below rely on.
	/// </summary>
	private string select = string.Empty;
	public Transform lignesuivante;
	/// <summary>
	/// Name of the Forme1 child whose two ends are the start vertex and the hovered vertex; emptied
	/// after a stored release.
	/// </summary>
	private string axe;
	/// <summary>
	/// Entry of resultatjoueur that already holds axe, if any; empty means this edge has not been
	/// recorded yet.
	/// </summary>
	private string resultataremplacer = string.Empty;
	private string nom;
	private Ray ray;
	
	/// <summary>
	/// This vertex's offset from Scroll in Content units, worked out on the first Update and used
	/// while the zoom canvas is open.
	/// </summary>
	private Vector3 position;
	private bool position_valid = false;

	// Use this for initialization
	void Start () 
	{
		this.ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne");
		valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
		foreground = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground");
		resultat = GameObject.Find("/Scripts/Resultat");
		Resultat.score = "false";
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Computed once: the offset from Scroll divided by Content's x scale, and also by
		// Menu1.scale when that is non-zero. Example: offset (3, 1.5, 0), Content scale 1.5 and
		// Menu1.scale 2 give (1, 0.5, 0).
		if(position_valid == false)
		{
			RectTransform rectTransform = GameObject.Find("Content").GetComponent<RectTransform>();
			
			if(Menu1.scale != 0)
			{
				position = transform.position -  GameObject.Find("Scroll").transform.position;
					
				position = position / (rectTransform.localScale.x) / Menu1.scale;
			}
			else
			{
				position = transform.position -  GameObject.Find("Scroll").transform.position;
					
				position = position / (rectTransform.localScale.x);
			}
			position_valid = true;

		}
	
		// On release, the edge is stored only when the line was started and reached a second
		// vertex (nom set); the line state is reset in every case.
		if (Input.GetMouseButtonUp (0))
		{
			// Found again because an earlier release may have replaced the object named Ligne.
			this.ligne = GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Ligne");
			// Non-null only while the zoom canvas is open.
			GameObject canvas = GameObject.Find ("/Canvas(Clone)/ScrollView");
			
			string modif =  this.ligne.GetComponent<ligne>().modif;
			
			if(modif == "oui" && this.ligne.GetComponent<ligne>().nom != string.Empty)
			{	
				LineRenderer line1 = this.ligne.GetComponent <LineRenderer> ();
				
				resultat = GameObject.Find("/Scripts/Resultat");
				float string_length = resultat.GetComponent<Resultat>().resultatjoueur.Length;


				GameObject forme = GameObject.Find("/Background/Middleground/Scroll/Content/Forme1");
				nom = this.ligne.GetComponent<ligne>().nom;
				// Picks the child whose two end vertices are depart and nom; if several match the
				// last wins, and if none match axe keeps its earlier value.
				foreach ( Transform child in forme.transform )
				{
					string origine = child.GetComponent<lignevalid>().origine.name;
					string arrivee = child.GetComponent<lignevalid>().arrivee.name;
					string depart = this.ligne.GetComponent<ligne>().depart;
					
					if(depart == origine || depart == arrivee)
					{
						if(nom == origine || nom == arrivee)
						{
							axe = child.name;
						}
					}
				}
				// Looks for an entry whose text before the first comma is this edge, e.g. "e2,c1"
				// for axe "e2".
				for (int i = 0; i < string_length;i++ )
				{
					char [] inc = {','};
					if(resultat.GetComponent<Resultat>().resultatjoueur[i].Split(inc)[0] == axe)
					{
						resultataremplacer = resultat.GetComponent<Resultat>().resultatjoueur[i];
					}
				}
				
				// New edge: "axe,select" goes into the first empty slot; if no slot is empty
				// nothing is stored.
				if(resultataremplacer == string.Empty)
				{
					for (int i = 0; i < string_length;i++ )
					{
							if(resultat.GetComponent<Resultat>().resultatjoueur[i] == string.Empty)
							{
								
								couleur = GameObject.Find("/Background/Middleground/Couleur");
								 
								// The result is the last child with a non-empty selection; if none
								// has one and select is still empty, the first child's nom is
								// used, otherwise select keeps its value from an earlier call.
								foreach ( Transform child in couleur.transform )
								{
										if(child.GetComponent<Choix_couleur>().selection.Length != 0)
										{
											select = child.GetComponent<Choix_couleur>().selection;
										}
									
										if(select == string.Empty)
										{
											select = child.GetComponent<Choix_couleur>().nom;
										}
								}
								
								
								resultat.GetComponent<Resultat>().resultatjoueur[i] = (axe+","+select);
								break;
							}
						}
					
					
				}
				else
				{
					// Edge already drawn: its entry is overwritten with the new colour, and the
					// old valid or locked lines on that edge are destroyed, which also sets
					// parfait to "false".
					for (int i = 0; i < string_length;i++ )
					{
						if(resultat.GetComponent<Resultat>().resultatjoueur[i] == resultataremplacer)
						{
							couleur = GameObject.Find("/Background/Middleground/Couleur");
							 
							foreach ( Transform child in couleur.transform )
							{
									if(child.GetComponent<Choix_couleur>().selection.Length != 0)
									{
										select = child.GetComponent<Choix_couleur>().selection;
									}
									
									if(select == string.Empty)
									{
										select = child.GetComponent<Choix_couleur>().nom;
									}
							}
							
							resultat.GetComponent<Resultat>().resultatjoueur[i] = (axe+","+select);
							
							valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
							foreach ( Transform child in valid.transform ) 
							{
									if(child.GetComponent<ligne>().axe == axe)
									{
										Destroy (child.gameObject);
										resultat.GetComponent<Resultat>().parfait = "false";
									}
							}
							
							
							
							verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
							foreach ( Transform child in verrouille.transform ) 
							{
									if(child.GetComponent<ligne>().axe == axe)
									{
										Destroy (child.gameObject);
										resultat.GetComponent<Resultat>().parfait = "false";
									}
							}
						}
					}
				}
				
				// Removes the edge's icon and deletes the PlayerPrefs key made of the level name
				// followed by axe.
				GameObject Remove_Icone = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/icone_"+axe);
				Destroy (Remove_Icone);
				
				if(PlayerPrefs.HasKey(Application.loadedLevelName+axe))
				{
					PlayerPrefs.DeleteKey(Application.loadedLevelName+axe);
				}
	
				//Création du trait valid
				Vector3 localscale = line1.transform.localScale; 	
				
				line1.transform.SetParent(valid.transform);
				
				line1.transform.localScale = localscale;
				
				Vector3 pos2 = line1.transform.localPosition;
				pos2.x = 0;
				pos2.y = 0;
				pos2.z = 0;
				line1.transform.localPosition = pos2;
				
				// Tags the finished line with its edge so later drawings can hide or destroy it by
				// axe.
				this.ligne.GetComponent<ligne>().axe = axe;
				
				// The clone is found by its default name, put under Foreground, set to layer 9
				// when zoomed to match the Content children, and renamed Ligne so the next Find
				// picks it up.
				Instantiate (lignesuivante, new Vector3 (0, 0, 0), Quaternion.identity);
				
				GameObject ligne1 = GameObject.Find ("/Ligne(Clone)");
				
				if (canvas) {
					ligne1.layer = 9;
				}
				
				ligne1.transform.SetParent(foreground.transform);
				
				ligne1.transform.localScale = localscale;
				
				Vector3 pos = GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Ligne(Clone)").transform.localPosition;
				pos.x = 0;
				pos.y = 0;
				pos.z = 0;
				GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Ligne(Clone)").transform.localPosition = pos;
				
				ligne1.transform.name = "Ligne";
				
				// Cleared so the next drawing starts with no edge.
				axe = string.Empty;
				resultataremplacer = string.Empty;
				
				resultat.GetComponent<Resultat>().son_erreur_onetime = true;
			
			}
			
			// Resets the start, the drawing flag and i on the line this instance found, whether or
			// not an edge was stored.
			this.ligne.GetComponent<ligne>().depart = string.Empty;
			this.ligne.GetComponent<ligne>().modif = "non";
			this.ligne.GetComponent<ligne>().i = 1;
			
			// The collider comes back only while Resultat.score is "false", the value Start sets.
			if(Resultat.score == "false")
			{
				collider2D.enabled = true;
			}
			
			if(canvas)
			{
				canvas.GetComponent<ScrollRect>().enabled = true;
			}
		}
		
		//Gestion du hint sur les sommets
		if(hints.hint_actif == "true")
		{
			collider2D.enabled = false;
		}
		
		//Gestion de la gomme
		if(Gomme.gomme_actif == "true")
		{
			collider2D.enabled = false;
		}

		}
		
		/// <summary>
		/// Runs each frame the pointer is over this vertex: a press here starts the line, and
		/// hovering while a line from another vertex is in progress sets its end point and previews
		/// the edge.
		/// </summary>
		void OnMouseOver()
		{
			  this.ligne = GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Ligne");
			  GameObject canvas = GameObject.Find ("/Canvas(Clone)/ScrollView");
			
			if (Input.GetMouseButtonDown (0)) 
			{
				LineRenderer line1 = this.ligne.GetComponent <LineRenderer> ();
				
				// One vertex for the start point; the second is added when another vertex is
				// hovered.
				line1.SetVertexCount (1);
				
				if (canvas) 
				{
					line1.SetWidth(0.2F,0.2F);
					
					position.z = 2;
					line1.SetPosition (0, position);
				}
				else
				{
				line1.SetWidth(0.2F,0.2F);
				
				RectTransform rectTransform = GameObject.Find("Content").GetComponent<RectTransform>();
					
					
				if(Menu1.scale != 0)
				{
					// Outside zoom, x is the world x without subtracting Scroll's x while y is
					// offset from Scroll; both are divided by Content's scale and by Menu1.scale
					// when non-zero, and z is fixed at 2.
					line1.SetPosition (0, new Vector3 ((transform.position.x)/(rectTransform.localScale.x)/Menu1.scale,(transform.position.y -  GameObject.Find("Scroll").transform.position.y)/(rectTransform.localScale.x)/Menu1.scale,2));
				}
				else
				{
					line1.SetPosition (0, new Vector3 ((transform.position.x)/(rectTransform.localScale.x),(transform.position.y -  GameObject.Find("Scroll").transform.position.y)/(rectTransform.localScale.x),2));
				}	
				}
				couleur = GameObject.Find("/Background/Middleground/Couleur");
				 
				foreach ( Transform child in couleur.transform )
				{

						if(child.GetComponent<Choix_couleur>().selection.Length != 0)
						{
							select = child.GetComponent<Choix_couleur>().selection;
						}
					
						if(select == string.Empty)
						{
							select = child.GetComponent<Choix_couleur>().nom;
						}
					
				}
				
				// Texture path is built from the colour, e.g. Couleur/Trait_c1 for select "c1".
				Texture2D trait = Resources.Load("Couleur/Trait_"+select) as Texture2D;
				if (!trait)
				{
						trait = Resources.Load("Couleur/Trait_"+select) as Texture2D;
				}
				
				line1.renderer.material.mainTexture = trait;
				
				
				this.ligne.GetComponent<ligne>().modif = "oui";				
				this.ligne.GetComponent<ligne>().depart = name;
				
				// Stops the scroll view from moving while the line is dragged; the release in
				// Update turns it back on.
				if (canvas)
				{
					canvas.GetComponent<ScrollRect>().enabled = false;
				}
			}
			
			string modif =  this.ligne.GetComponent<ligne>().modif;
			// Only when the line started at a different vertex, so hovering the start vertex
			// changes nothing.
			if(modif == "oui" && this.ligne.GetComponent<ligne>().depart != name)
			{
				LineRenderer line2 = this.ligne.GetComponent <LineRenderer> ();
				line2.SetVertexCount (2);
				
				if (canvas) 
				{
					position.z = 2;
					line2.SetPosition (1, position);
				}
				else
				{
					RectTransform rectTransform = GameObject.Find("Content").GetComponent<RectTransform>();
					line2.SetPosition (1, new Vector3 ((transform.position.x)/(rectTransform.localScale.x),(transform.position.y -  GameObject.Find("Scroll").transform.position.y)/(rectTransform.localScale.x),2));
				
				
					if(Menu1.scale != 0)
					{
						line2.SetPosition (1, new Vector3 ((transform.position.x)/(rectTransform.localScale.x)/Menu1.scale,(transform.position.y -  GameObject.Find("Scroll").transform.position.y)/(rectTransform.localScale.x)/Menu1.scale,2));
					}
					else
					{
						line2.SetPosition (1, new Vector3 ((transform.position.x)/(rectTransform.localScale.x),(transform.position.y -  GameObject.Find("Scroll").transform.position.y)/(rectTransform.localScale.x),2));
					}	
				}
					
				
				// Setting nom is what lets the release in Update store the edge.
				this.ligne.GetComponent<ligne>().nom = name;
				
				GameObject forme = GameObject.Find("/Background/Middleground/Scroll/Content/Forme1");
				foreach ( Transform child in forme.transform )
				{
					string origine = child.GetComponent<lignevalid>().origine.name;
					string arrivee = child.GetComponent<lignevalid>().arrivee.name;
					string depart = this.ligne.GetComponent<ligne>().depart;
					
					if(depart == origine || depart == arrivee)
					{
						if(name == origine || name == arrivee)
						{
							axe = child.name;
						}
					}
				}

				
				// Hides existing valid and locked lines on the same edge and shows all others,
				// previewing what the release will replace.
				valid = GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Valid");
				foreach ( Transform child in valid.transform ) 
				{
					if (child.GetComponent<ligne>().axe == axe)
					{
						child.gameObject.renderer.enabled = false;
					}
					else
					{
						child.gameObject.renderer.enabled = true;
					}
				}					
				
				verrouille = GameObject.Find ("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
				
				foreach ( Transform child in verrouille.transform ) 
				{
					if (child.GetComponent<ligne>().axe == axe)
					{
						child.gameObject.renderer.enabled = false;
					}
					else
					{
							child.gameObject.renderer.enabled = true;
					}
				}					
				
			}


	}
}
