/*
 * Drives one edge between the nodes origine and arrivee, coordinating through the shared Ligne
 * object's ligne fields (depart, modif, final, i, axe) and the Resultat answer arrays. Start
 * rebuilds the edge as a locked line when PlayerPrefs holds the level-plus-name key. Update
 * toggles colliders so that, during a stroke, only this edge's relevant nodes respond, and records
 * reached nodes in final. OnMouseOver previews the stroke projected onto the edge, and a release
 * ends the stroke, commits the edge in hint mode, or erases it in eraser mode.
 */
using UnityEngine;
using System;
public class lignevalid : MonoBehaviour {
	/// <summary>
	/// Endpoint nodes of this edge, whose names are compared with ligne.depart and the entries of
	/// ligne.final.
	/// </summary>
	public GameObject origine;
	public GameObject arrivee;
	
	/// <summary>
	/// Colour code for this edge, taken from the text after the comma of its Resultat.resultat
	/// entry; it names the texture Couleur/Trait_&lt;select&gt;.
	/// </summary>
	private string select =string.Empty;
	/// <summary>
	/// Existing resultatjoueur entry for this edge, found during a hint commit; if it is empty, a
	/// new slot is used, and it is cleared after the commit.
	/// </summary>
	private string resultataremplacer =string.Empty;
	private GameObject valid ;
	private GameObject verrouille ;
	private GameObject foreground ;
	/// <summary>
	/// Prefab spawned to replace the shared Ligne object once that object has been moved under
	/// Verrouille as a finished line.
	/// </summary>
	public Transform lignesuivante;
	/// <summary>
	/// Lock icon prefab placed at the edge midpoint; its clone is found as verouiller(Clone) and
	/// renamed icone_&lt;name&gt;.
	/// </summary>
	public Transform icone_verrouille ;
	private GameObject ligne;
	private int indice_dispo;
	/// <summary>
	/// f, k and r are one-shot latches: 1 means armed, and 2 means already done during the current
	/// press; every left-button release resets them to 1.
	/// </summary>
	private int f;
	private int k;
	private int r;

	private GameObject couleur;
	
	/// <summary>
	/// Edge, origin and arrival positions in content-local units, computed once in Update while
	/// position_valid is false.
	/// </summary>
	private Vector3 position;
	private Vector3 origineposition;
	private Vector3 arriveeposition;
	private bool position_valid;
	private Vector3 scroll_pos;
	
	/// <summary>
	/// Set to "true" when the matching endpoint appears in ligne.final; reset every frame.
	/// </summary>
	private string sommetorigine ="false";
	private string sommetarrivee ="false";
	
	void Start () {
		this.ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne");
        foreground = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground");
		f = 1;
        k = 1;
        r = 1;
		
		// A stored key made of the level name plus the edge name marks this edge as solved, so it
		// is rebuilt as a locked line here.
		if(PlayerPrefs.HasKey(Application.loadedLevelName+base.name)){
			LineRenderer linerenderer = ligne.GetComponent<LineRenderer>();
			linerenderer.SetWidth(0.2f, 0.2f);
			linerenderer.SetVertexCount(2);
			linerenderer.SetPosition(0, new Vector3(origine.transform.position.x , origine.transform.position.y, 2));
			linerenderer.SetPosition(1, new Vector3(arrivee.transform.position.x, arrivee.transform.position.y, 2));
		
		GameObject resultat = GameObject.Find("/Scripts/Resultat");
		float longueurT =resultat.GetComponent<Resultat>().resultat.Length;
		// The last entry whose text before the comma equals this edge's name sets select.
		// resultatjoueur is indexed with resultat's length, so it must be at least as long.
		for(int j=0; j<longueurT; j++)
            {
            char[] spliter = { ',' };
            if (resultat.GetComponent<Resultat>().resultat[j].Split(spliter)[0] == base.name )
                {select=resultat.GetComponent<Resultat>().resultat[j].Split(spliter)[1];
                    }
            }	
		
		Texture2D texture 	= (Texture2D)Resources.Load("Couleur/Trait_"+select);
		linerenderer.renderer.material.mainTexture = texture;
		
		// Records the answer in the first empty resultatjoueur slot; if no slot is empty, nothing
		// is recorded.
		for(int j=0; j<longueurT; j++){
				if(resultat.GetComponent<Resultat>().resultatjoueur[j]== string.Empty){
				resultat.GetComponent<Resultat>().resultatjoueur[j]= base.name+","+select;
				break;
				}
				
			}
		
		float x,y;
		// Both branches give the midpoint: for origine x=4 and arrivee x=2, x = 2 + (4-2)/2 = 3,
		// the same value the other branch would give.
		if (origine.transform.position.x>=arrivee.transform.position.x){
			x=arrivee.transform.position.x + (origine.transform.position.x - arrivee.transform.position.x)/2;
			y=arrivee.transform.position.y + (origine.transform.position.y - arrivee.transform.position.y)/2;
			}else{
			x=origine.transform.position.x + (arrivee.transform.position.x - origine.transform.position.x)/2;
			y=origine.transform.position.y + (arrivee.transform.position.y - origine.transform.position.y)/2;
		}
		
			Instantiate (icone_verrouille, new Vector3(x,y,0),Quaternion.identity);
			// The clone is found by its default root name and renamed at once, so the next spawned
			// icon can be found the same way.
			GameObject verouiller = GameObject.Find("/verouiller(Clone)");
			
			if (verouiller){
				verouiller.transform.name="icone_"+base.name;	
				verouiller.transform.SetParent(foreground.transform);
				Vector3 position;
				position = verouiller.transform.localPosition;
				position.z=1;
				verouiller.transform.localPosition = position;
				}

			verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
			// The shared Ligne becomes a finished line under Verrouille, tagged through axe with
			// this edge's name so the hover, hint and eraser code can find it.
			linerenderer.transform.SetParent(verrouille.transform);
			linerenderer.transform.localPosition=new Vector3(0,0,0);
            ligne.GetComponent<ligne>().axe = base.name;
			// A fresh Ligne is spawned, parented to Foreground and renamed, so later lookups by
			// the Ligne path reach it instead of the finished line.
			Instantiate(lignesuivante,new Vector3(0,0,0),Quaternion.identity);
            GameObject nouvelleligne = GameObject.Find("/Ligne(Clone)");
            GameObject canvas = GameObject.Find("/Canvas(Clone)/ScrollView");
            if (canvas)
            {
                nouvelleligne.layer = 9;
               }
			nouvelleligne.transform.SetParent(foreground.transform);
			nouvelleligne.transform.localPosition=new Vector3(0,0,0);
			nouvelleligne.transform.name="Ligne";
		}
		
	}
	
	void Update () {
		// The positions are cached once as the offset from Scroll divided by the content scale
		// and, when nonzero, by Menu1.scale: an offset of 10 with a content scale of 2 and
		// Menu1.scale 0.5 gives 10 / 2 / 0.5 = 10.
		if (position_valid == false){
			RectTransform content = GameObject.Find("Content").GetComponent<RectTransform>();
			if (Menu1.scale!=0){
				position = (this.transform.position -  GameObject.Find("Scroll").transform.position) /content.localScale.x/Menu1.scale;
				origineposition = (origine.transform.position - GameObject.Find("Scroll").transform.position) /content.localScale.x/Menu1.scale;
				arriveeposition = (arrivee.transform.position -  GameObject.Find("Scroll").transform.position) /content.localScale.x/Menu1.scale;
				}else{
					position = (this.transform.position -  GameObject.Find("Scroll").transform.position) /content.localScale.x;
					origineposition = (origine.transform.position - GameObject.Find("Scroll").transform.position) /content.localScale.x;
					arriveeposition = (arrivee.transform.position -  GameObject.Find("Scroll").transform.position) /content.localScale.x;	
				}
			position_valid =true;
			}
		
			// Ligne is looked up every frame because a different object takes that path each time
			// a line is committed.
			ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne");
			string departligne =ligne.GetComponent<ligne>().depart;
			sommetorigine = "false";
			sommetarrivee = "false";
		
		
		// Releasing the left button rearms the latches for the next stroke.
		if(Input.GetMouseButtonUp(0)){
                    f = 1;
                    k = 1;
                    r = 1;
                }
				
		// When the stroke starts at one of this edge's nodes, the edge and both nodes become
		// clickable. The opposite node is then appended to final at index i once per press,
		// guarded by f or k, so final needs room beyond i.
		if (departligne == origine.name || departligne == arrivee.name)
            {
                collider2D.enabled = true;
                origine.collider2D.enabled = true;
                arrivee.collider2D.enabled = true;

                if (departligne == origine.name && f == 1)
                {
                    f = 2;
                    ligne.GetComponent<ligne>().final[ligne.GetComponent<ligne>().i] = arrivee.name;
					ligne.GetComponent<ligne>().i = ligne.GetComponent<ligne>().i + 1;
                }
                if (departligne == arrivee.name && k == 1)
                {
                    k = 2;
                    ligne.GetComponent<ligne>().final[ligne.GetComponent<ligne>().i] = origine.name;
					ligne.GetComponent<ligne>().i = ligne.GetComponent<ligne>().i + 1;

                }
            }
            else if (r == 1)
		         {
                    // Otherwise, once per press, the edge is disabled. If a stroke is under way,
                    // any endpoint missing from final[1..i-1] has its collider turned off.
                    collider2D.enabled = false;
                    if (departligne != "")
                    {
                        for (int i = 1; i < ligne.GetComponent<ligne>().i; i++)
                        {
                            if (ligne.GetComponent<ligne>().final[i] == origine.name)
                            {
                                sommetorigine = "true";
                            }
                            if (ligne.GetComponent<ligne>().final[i] == arrivee.name)
                            {
                                sommetarrivee = "true";
                            }
                        }
                        if (sommetorigine == "false")
                        {
                            origine.collider2D.enabled = false;
                        }
                        if (sommetarrivee == "false")
                        {
                            arrivee.collider2D.enabled = false;
                        }
                        r = 2;
                    }
                    	
		         }
				 // Hint and eraser modes override the disabling, so any edge stays clickable.
				 if(hints.hint_actif == "true"){
                             	collider2D.enabled = true;
                 }
				 if(Gomme.gomme_actif ==  "true"){
                             	collider2D.enabled = true;
                 }
	}
	
	void OnMouseOver(){
		ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne");
		string modif =ligne.GetComponent<ligne>().modif;
		// modif "oui" means a stroke from ligne.depart is in progress.
		if (modif=="oui"){
			
			LineRenderer linerenderer = ligne.GetComponent<LineRenderer>();
			linerenderer.SetVertexCount(2);

            GameObject canvas = GameObject.Find("/Canvas(Clone)/ScrollView");
            RectTransform content = GameObject.Find("Content").GetComponent<RectTransform>(); 
			Vector3 pos;
			
            // Without the canvas, the mouse world point is rotated into the edge's frame, keeps
            // its x along the edge, takes y from the edge's own position and is rotated back,
            // which projects the pointer onto the edge's axis before converting to content units
            // as Update does.
            if (!canvas)
            {
				pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector3 posm1 = this.transform.InverseTransformDirection(pos);
				pos.x = posm1.x; 
				Vector3 posm2 = this.transform.InverseTransformDirection(this.transform.position);
				pos.y = posm2.y;
				pos = this.transform.TransformDirection(pos);
				Vector3 posm3 = this.transform.position;
				pos.z =posm3.z;
				if (Menu1.scale!=0){
					linerenderer.SetPosition(1, (pos - GameObject.Find("Scroll").transform.position)/content.localScale.x/Menu1.scale);
				}else{
					linerenderer.SetPosition(1, (pos - GameObject.Find("Scroll").transform.position)/content.localScale.x);
				}
                }
                else
                {
					// With the canvas, the pointer is converted to content units first and then
					// projected using the cached position.
					if (Menu1.scale!=0){
                    pos = (canvas.camera.ScreenToWorldPoint(Input.mousePosition) - GameObject.Find("/Background/Middleground/Scroll").transform.position)/content.localScale.x/Menu1.scale ;
					}else{
						pos = (canvas.camera.ScreenToWorldPoint(Input.mousePosition) - GameObject.Find("/Background/Middleground/Scroll").transform.position)/content.localScale.x;
					}
					Vector3 posm1 = this.transform.InverseTransformDirection(pos);
					pos.x = posm1.x; 
					Vector3 posm2 = this.transform.InverseTransformDirection(position);
					pos.y = posm2.y;
					pos = this.transform.TransformDirection(pos);
					pos.z =position.z;
                    linerenderer.SetPosition(1, pos);
                }
			
			valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
		
			// Lines already drawn for this edge (axe equals its name) are hidden while the preview
			// covers them; a release or OnMouseExit shows them again.
			foreach( Transform valide in valid.transform) 
			{
				if (valide.GetComponent<ligne>().axe == base.name ){
						valide.gameObject.renderer.enabled = false ;
					}
			}
			verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
		
			foreach( Transform ver in verrouille.transform) 
			{
				if (ver.GetComponent<ligne>().axe == base.name ){
						ver.gameObject.renderer.enabled = false ;
					}
			}
			ligne.GetComponent<ligne>().nom = string.Empty;		
			}

		
		// On release, the stroke ends: modif returns to "non", the preview collapses to one
		// vertex, and depart and i are reset so final refills from index 1.
		if(Input.GetMouseButtonUp(0)){
			if (modif=="oui"){
				
				LineRenderer linerenderer = ligne.GetComponent<LineRenderer>();
				ligne.GetComponent<ligne>().modif = "non";
				linerenderer.SetWidth(0.2f, 0.2f);
				linerenderer.SetVertexCount(1);
				ligne.GetComponent<ligne>().depart = string.Empty;
				ligne.GetComponent<ligne>().i = 1;
				
			
				sommetorigine = "false";
				sommetarrivee = "false";
				f = 1;
				k = 1;
				r = 1;
			
				valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
		
				foreach( Transform valide in valid.transform) 
				{
				if (valide.GetComponent<ligne>().axe == base.name ){
						valide.gameObject.renderer.enabled = true ;
					}
				}	
				verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
		
				foreach( Transform ver in verrouille.transform) 
				{
				if (ver.GetComponent<ligne>().axe == base.name ){
						ver.gameObject.renderer.enabled = true ;
					}
				}
			}
			       // In hint mode, a release over the edge commits it outright, whether or not a
			       // stroke was in progress.
			       if(hints.hint_actif == "true")
                    {
                       LineRenderer linerenderer = ligne.GetComponent<LineRenderer>();
                       GameObject canvas = GameObject.Find("/Canvas(Clone)/ScrollView");
					   if (canvas)
                         {
                         linerenderer.SetWidth(0.2f, 0.2f);
                         linerenderer.SetVertexCount(2);
                         origineposition.z =2;
                         arriveeposition.z =2;
                         linerenderer.SetPosition(0, origineposition);
                         linerenderer.SetPosition(1, arriveeposition);
                          }
                          else
                          {
                          	linerenderer.SetWidth(0.2f, 0.2f);
						    linerenderer.SetVertexCount(2);
						    RectTransform content = GameObject.Find("Content").GetComponent<RectTransform>();
							if (Menu1.scale!=0){
								linerenderer.SetPosition(0,new Vector3(origine.transform.position.x/content.localScale.x/Menu1.scale , (origine.transform.position.y - GameObject.Find("Scroll").transform.position.y)/content.localScale.x/Menu1.scale, 2));
								linerenderer.SetPosition(1,new Vector3(arrivee.transform.position.x/content.localScale.x/Menu1.scale, (arrivee.transform.position.y - GameObject.Find("Scroll").transform.position.y)/content.localScale.x/Menu1.scale,2));
							}else{
								linerenderer.SetPosition(0,new Vector3(origine.transform.position.x/content.localScale.x , (origine.transform.position.y - GameObject.Find("Scroll").transform.position.y)/content.localScale.x, 2));
								linerenderer.SetPosition(1,new Vector3(arrivee.transform.position.x/content.localScale.x, (arrivee.transform.position.y - GameObject.Find("Scroll").transform.position.y)/content.localScale.x,2));
							}

                           }
				GameObject resultat = GameObject.Find("/Scripts/Resultat");

		        float longueurT =resultat.GetComponent<Resultat>().resultat.Length;
			        // One pass finds this edge's correct colour and any answer the player already
			        // gave for it.
			        for(int i=0; i<longueurT; i++)
                       {
                       char[] spliter = { ',' };
                         if (resultat.GetComponent<Resultat>().resultat[i].Split(spliter)[0] == base.name )
                         {
                         	select=resultat.GetComponent<Resultat>().resultat[i].Split(spliter)[1];
                         }
					
						if (resultat.GetComponent<Resultat>().resultatjoueur[i].Split(spliter)[0] == base.name ){
                         	resultataremplacer=resultat.GetComponent<Resultat>().resultatjoueur[i];
                         }

                	}	
		Texture2D texture 	= (Texture2D)Resources.Load("Couleur/Trait_"+select);
		linerenderer.renderer.material.mainTexture = texture;
		// A first answer takes the first empty slot. An existing answer is overwritten in place,
		// and the lines drawn for it are destroyed; Destroy is deferred to the end of the frame,
		// so the loops over children stay valid.
		if (resultataremplacer==string.Empty){
		for(int i=0; i<longueurT; i++)
			{
				if(resultat.GetComponent<Resultat>().resultatjoueur[i]== string.Empty)
				{
				resultat.GetComponent<Resultat>().resultatjoueur[i]= base.name+","+select;
				break;
				}
				
			}
		}else{
			for(int i=0; i<longueurT; i++)
				{
					if(resultat.GetComponent<Resultat>().resultatjoueur[i]== resultataremplacer)
					{
					resultat.GetComponent<Resultat>().resultatjoueur[i]= base.name+","+select;
					valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
		
					foreach( Transform valide in valid.transform) 
					{
						if (valide.GetComponent<ligne>().axe == base.name ){
								Destroy(valide.gameObject) ;
						}
					}
						
					verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
		
					foreach( Transform ver in verrouille.transform) 
					{
					if (ver.GetComponent<ligne>().axe == base.name ){
							Destroy(ver.gameObject) ;
							GameObject verroui = GameObject.Find("/icone_"+base.name);
							Destroy(verroui) ;
						}
					}
					
					}
			}
			
		}

// An icon is spawned at the midpoint only when no icone_<name> exists; a missing Unity object
// compares as false.
if(GameObject.Find("icone_"+base.name)==false){
	float x,y;
		if (origine.transform.position.x>=arrivee.transform.position.x){
			x=arrivee.transform.position.x + (origine.transform.position.x - arrivee.transform.position.x)/2;
			y=arrivee.transform.position.y + (origine.transform.position.y - arrivee.transform.position.y)/2;
			}else{
			x=origine.transform.position.x + (arrivee.transform.position.x - origine.transform.position.x)/2;
			y=origine.transform.position.y + (arrivee.transform.position.y - origine.transform.position.y)/2;
		}
		Instantiate (icone_verrouille, new Vector3(x,y,0),Quaternion.identity);
		}
		 
			// The clone is found only if it was just spawned at the scene root; it is then
			// renamed, placed under Foreground at z 1 and scaled to 0.6.
			GameObject verouiller = GameObject.Find("/verouiller(Clone)");
			if (verouiller){
				verouiller.transform.name="icone_"+base.name;	
				verouiller.transform.SetParent(foreground.transform);
				Vector3 position;
				position = verouiller.transform.localPosition;
				position.z=1;
				verouiller.transform.localPosition = position;
				verouiller.transform.localScale= new Vector3(0.6f, 0.6f, 0.6f);
				}
				
			verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
			linerenderer.transform.SetParent(verrouille.transform);
			linerenderer.transform.localPosition=new Vector3(0,0,0);
			
            ligne.GetComponent<ligne>().axe = base.name;
			// The finished line's scale is copied onto the new Ligne, whose local position is then
			// zeroed.
			Vector3 linerenderer_scale = linerenderer.transform.localScale;
			Instantiate(lignesuivante,new Vector3(0,0,0),Quaternion.identity);
            GameObject nouvelleligne = GameObject.Find("/Ligne(Clone)");
            
            if (canvas)
            {
                nouvelleligne.layer = 9;
               }
			nouvelleligne.transform.SetParent(foreground.transform);
			nouvelleligne.transform.localScale=linerenderer_scale;
			Vector3 position_ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne(Clone)").transform.localPosition;
			position_ligne.x=0;
			position_ligne.y=0;
			position_ligne.z=0;
			GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne(Clone)").transform.localPosition = position_ligne;
			nouvelleligne.transform.name="Ligne";
			resultataremplacer = string.Empty;
			hints.hint_actif ="false";
			// Each commit uses up one hint from the stored count and refreshes the counter text if
			// it is present.
			PlayerPrefs.SetInt("indice",PlayerPrefs.GetInt("indice")-1);
			indice_dispo = PlayerPrefs.GetInt("indice");
			GameObject indice = GameObject.Find("/Background/hints/Canvas_hints/Text");
			if (indice){
				indice.GetComponent<UnityEngine.UI.Text>().text = indice_dispo.ToString();
				}

			// Saving this key makes Start rebuild the edge as locked the next time the level
			// loads.
			PlayerPrefs.SetInt(Application.loadedLevelName+base.name, 1);
			couleur = GameObject.Find("/Background/Middleground/Couleur");
			float compteur=1;
            // Only the first child of Couleur (compteur 1) is written, so it becomes the selected
            // colour again.
            foreach (Transform cou in couleur.transform)
			
                {
				if(compteur==1){
					cou.GetComponent<Choix_couleur>().select=cou.name;
					cou.GetComponent<Choix_couleur>().selection=cou.name;
					}
					compteur=compteur+1;
                    }
			resultat.GetComponent<Resultat>().son_erreur_onetime = true;
			}
	// With the eraser, a release over the edge destroys its drawn lines and icon, clears its
	// answers, marks the result as not perfect and removes the saved key.
	if(Gomme.gomme_actif ==  "true"){
			
				valid =  GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
				
			    foreach( Transform valide in valid.transform) 
				
				
				{
						if (valide.GetComponent<ligne>().axe == base.name )
							{
								Destroy(valide.gameObject) ;
						    }
					}
					
				verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
				foreach( Transform ver in verrouille.transform) 
					{
					if (ver.GetComponent<ligne>().axe == base.name )
						{
							Destroy(ver.gameObject) ;
							GameObject verroui = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/icone_"+base.name);
							Destroy(verroui) ;
						}
					}
						
				GameObject resultat = GameObject.Find("/Scripts/Resultat");
		
				float longueurT =resultat.GetComponent<Resultat>().resultat.Length;
				for(int i=0; i<longueurT; i++)
    	
						{
						char[] spliter = { ',' };
						if (resultat.GetComponent<Resultat>().resultatjoueur[i].Split(spliter)[0] == base.name )
						{
						resultat.GetComponent<Resultat>().resultatjoueur[i]=string.Empty;
						}
					
				}
				resultat.GetComponent<Resultat>().parfait ="false";
				PlayerPrefs.DeleteKey(Application.loadedLevelName+base.name);
				
			}
		}
	}
	
	/// <summary>
	/// Leaving the edge mid-stroke collapses the preview and shows again the lines that OnMouseOver
	/// hid.
	/// </summary>
	void OnMouseExit(){
		ligne = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Ligne");
		string modif = ligne.GetComponent<ligne>().modif;
			if (modif=="oui"){
				
			LineRenderer linerenderer = ligne.GetComponent<LineRenderer>();
			linerenderer.SetVertexCount(1);
			valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
		
			foreach( Transform valide in valid.transform) 
				{
				if (valide.GetComponent<ligne>().axe == base.name ){
						valide.gameObject.renderer.enabled = true ;
					}
				}
			
			verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
		
			foreach( Transform ver in verrouille.transform) 
				{
				if (ver.GetComponent<ligne>().axe == base.name ){
						ver.gameObject.renderer.enabled = true ;
					}
				}
			}
		}
	}
