using UnityEngine;


/// <summary>
/// Store screen setup: shows the saved skin, fills in the prices and marks the hint and level
/// offers already bought. All the work happens once, in Start.
/// </summary>
public class store_fond : MonoBehaviour {

	private string oxo;
	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
    //variables for the gameobjects of the scene I use inside the code
    private GameObject GOoxo;
    private GameObject achat_5;
    private GameObject achat_10;
    private GameObject achat_lvl;
    private GameObject pack;
    private int nb_indice;
    //variable for the prefab I will instantiate
    public Transform achat_effectue;

    // Use this for initialization
    void Start () {
		RectTransform Tr = GameObject.Find ("Background").GetComponent<RectTransform>();
		// A scale of 0 is treated as unset and skipped; applying it would shrink the background to
		// nothing.
		if (Menu1.scale != 0) {
			Tr.localScale = new Vector3(Menu1.scale,Menu1.scale,1f);
		}


        //I get the skin that the player had previously bought
        if (PlayerPrefs.HasKey("oxo"))
        {
            oxo = PlayerPrefs.GetString("oxo");
        }
        else
        {
            // With no saved skin, yellow is used and saved, so later reads of "oxo" find a value.
            oxo = "Jaune";
            PlayerPrefs.SetString("oxo", "Jaune");
        }

        //and I instantiate the good prefab depending of the skin on the end of the scene
        if (oxo == "Jaune")
        {
            Instantiate(oxo_jaune, new Vector3(1.01f, 3.3f, -2f), Quaternion.identity);
            // Unity names the copy "<prefab>(Clone)". The rename below keeps this name from
            // matching a later copy.
            GOoxo = GameObject.Find("Jaune_oxo_store(Clone)");
            GOoxo.transform.SetParent(GameObject.Find("Background").transform);
            // SetParent keeps the world position, so the same numbers are applied again in the
            // Background's local space.
            GOoxo.transform.localPosition = new Vector3(1.01f, 3.3f, -2f);
            GOoxo.transform.name = "Jaune_oxo_store";
        }
        if (oxo == "Rouge")
        {
            Instantiate(oxo_rouge, new Vector3(1.01f, 3.3f, -2f), Quaternion.identity);
            GOoxo = GameObject.Find("Rouge_oxo_store(Clone)");
            GOoxo.transform.SetParent(GameObject.Find("Background").transform);
            GOoxo.transform.localPosition = new Vector3(1.01f, 3.3f, -2f);
            GOoxo.transform.name = "Rouge_oxo_store";
        }
        if (oxo == "Bleu")
        {
            Instantiate(oxo_bleu, new Vector3(1.01f, 3.3f, -2f), Quaternion.identity);
            GOoxo = GameObject.Find("Bleu_oxo_store(Clone)");
            GOoxo.transform.SetParent(GameObject.Find("Background").transform);
            GOoxo.transform.localPosition = new Vector3(1.01f, 3.3f, -2f);
            GOoxo.transform.name = "Bleu_oxo_store";
        }
        if (oxo == "Vert")
        {
            Instantiate(oxo_vert, new Vector3(1.01f, 3.3f, -2f), Quaternion.identity);
            GOoxo = GameObject.Find("Vert_oxo_store(Clone)");
            GOoxo.transform.SetParent(GameObject.Find("Background").transform);
            GOoxo.transform.localPosition = new Vector3(1.01f, 3.3f, -2f);
            GOoxo.transform.name = "Vert_oxo_store";
        }
        // The saved skin must be exactly "Jaune", "Rouge", "Bleu" or "Vert". Any other string
        // leaves GOoxo null here.
        GOoxo.transform.localScale = new Vector3(1f, 1f, 1f);
        //the prices in the store are read through the Global component
        string tmp = GameObject.Find("Global").GetComponent<Global>().ReadValue("store1");
		GameObject.Find("Store1").GetComponent<UnityEngine.UI.Text>().text = tmp;
		string tmp2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("store2");
		GameObject.Find("Store2").GetComponent<UnityEngine.UI.Text>().text = tmp2;
		string tmp3 = GameObject.Find("Global").GetComponent<Global>().ReadValue("store3");
		GameObject.Find("Store3").GetComponent<UnityEngine.UI.Text>().text = tmp3;
        string tmp4 = GameObject.Find("Global").GetComponent<Global>().ReadValue("store4");
        GameObject.Find("Store4").GetComponent<UnityEngine.UI.Text>().text = tmp4;
        string tmp5 = GameObject.Find("Global").GetComponent<Global>().ReadValue("store5");
        GameObject.Find("Store5").GetComponent<UnityEngine.UI.Text>().text = tmp5;
        string tmp6 = GameObject.Find("Global").GetComponent<Global>().ReadValue("store6");
        GameObject.Find("Store6").GetComponent<UnityEngine.UI.Text>().text = tmp6;




        //I get the buttons of the store
        achat_5 = GameObject.Find("5_hints");
        achat_10 = GameObject.Find("10_hints");
        achat_lvl = GameObject.Find("lvl");
        pack = GameObject.Find("pack");

        //then I get the number of hints bought by the player
        if (PlayerPrefs.HasKey("indice_par_jour"))
        {
            nb_indice = PlayerPrefs.GetInt("indice_par_jour");
        }
        else
        {
            // With no saved count, 1 is used and nothing is saved. Only exactly 5 or 10 mark an
            // offer below; any other value marks none.
            nb_indice = 1;
        }


        //and I instantiate the "bought" prefabs magic wand depending of the bought item
        if (nb_indice == 5)
        {
            Instantiate(achat_effectue, new Vector3(achat_5.transform.position.x, achat_5.transform.position.y, -2f), Quaternion.identity);
            // The leading "/" searches only root objects. The new copy sits at the root until
            // SetParent moves it, so each block must reparent before the next Instantiate, or Find
            // could return an earlier copy.
            GameObject magicbuy = GameObject.Find("/achat_effectue_store(Clone)");
            magicbuy.transform.SetParent(achat_5.transform);
            //I disable the button because you cannot buy it again
            achat_5.GetComponent<Collider2D>().enabled = false;
            //I decrease the alpha of the button because you cannot buy it again
            achat_5.GetComponent<CanvasGroup>().alpha = 0.2f;
            SpriteRenderer GO = GameObject.Find("5_hints/indices_5_store").GetComponent<SpriteRenderer>();
            // Only alpha changes; the sprite keeps its red, green and blue.
            GO.color = new Color(GO.color.r, GO.color.g, GO.color.b, 0.2f);
            SpriteRenderer GO2 = GameObject.Find("5_hints/fleche_store").GetComponent<SpriteRenderer>();
            GO2.color = new Color(GO2.color.r, GO2.color.g, GO2.color.b, 0.2f);

        }
        // 10 hints also covers the 5-hint offer, so both buttons are marked and faded.
        if (nb_indice == 10)
        {
            Instantiate(achat_effectue, new Vector3(achat_5.transform.position.x, achat_5.transform.position.y, -2f), Quaternion.identity);
            GameObject magicbuy = GameObject.Find("/achat_effectue_store(Clone)");
            magicbuy.transform.SetParent(achat_5.transform);
            //I disable the button because you cannot buy it again
            achat_5.GetComponent<Collider2D>().enabled = false;
            Instantiate(achat_effectue, new Vector3(achat_10.transform.position.x, achat_10.transform.position.y, -2f), Quaternion.identity);
            // The first copy has already left the root, so this finds only the second one.
            GameObject magicbuy2 = GameObject.Find("/achat_effectue_store(Clone)");
            magicbuy2.transform.SetParent(achat_10.transform);
            achat_10.GetComponent<Collider2D>().enabled = false;
            //I decrease the alpha of the button because you cannot buy it again
            achat_5.GetComponent<CanvasGroup>().alpha = 0.2f;
            SpriteRenderer GO = GameObject.Find("5_hints/indices_5_store").GetComponent<SpriteRenderer>();
            GO.color = new Color(GO.color.r, GO.color.g, GO.color.b, 0.2f);
            SpriteRenderer GO2 = GameObject.Find("5_hints/fleche_store").GetComponent<SpriteRenderer>();
            GO2.color = new Color(GO2.color.r, GO2.color.g, GO2.color.b, 0.2f);
            achat_10.GetComponent<CanvasGroup>().alpha = 0.2f;
            SpriteRenderer GO3 = GameObject.Find("10_hints/indices_10_store").GetComponent<SpriteRenderer>();
            GO3.color = new Color(GO3.color.r, GO3.color.g, GO3.color.b, 0.2f);
            SpriteRenderer GO4 = GameObject.Find("10_hints/fleche_store").GetComponent<SpriteRenderer>();
            GO4.color = new Color(GO4.color.r, GO4.color.g, GO4.color.b, 0.2f);
        }
        // Only the presence of "pack1" is checked, never its value.
        if (PlayerPrefs.HasKey("pack1"))
        {
            Instantiate(achat_effectue, new Vector3(achat_lvl.transform.position.x, achat_lvl.transform.position.y, -2f), Quaternion.identity);
            GameObject magicbuy = GameObject.Find("/achat_effectue_store(Clone)");
            magicbuy.transform.SetParent(achat_lvl.transform);
            //I disable the button because you cannot buy it again
            achat_lvl.GetComponent<Collider2D>().enabled = false;
            //I decrease the alpha of the button because you cannot buy it again
            achat_lvl.GetComponent<CanvasGroup>().alpha = 0.2f;
            SpriteRenderer GO = GameObject.Find("lvl/44_store").GetComponent<SpriteRenderer>();
            GO.color = new Color(GO.color.r, GO.color.g, GO.color.b, 0.2f);
            SpriteRenderer GO2 = GameObject.Find("lvl/fleche_store").GetComponent<SpriteRenderer>();
            GO2.color = new Color(GO2.color.r, GO2.color.g, GO2.color.b, 0.2f);
        }
        // The bundle counts as bought only when the level pack and the 10 hints are both owned.
        if ((PlayerPrefs.HasKey("pack1"))&&(nb_indice==10))
        {
            Instantiate(achat_effectue, new Vector3(pack.transform.position.x, pack.transform.position.y, -2f), Quaternion.identity);
            GameObject magicbuy = GameObject.Find("/achat_effectue_store(Clone)");
            magicbuy.transform.SetParent(pack.transform);
            //I disable the button because you cannot buy it again
            pack.GetComponent<Collider2D>().enabled = false;
            //I decrease the alpha of the button because you cannot buy it again
            pack.GetComponent<CanvasGroup>().alpha = 0.2f;
            SpriteRenderer GO = GameObject.Find("pack/GameObject/44_store").GetComponent<SpriteRenderer>();
            GO.color = new Color(GO.color.r, GO.color.g, GO.color.b, 0.2f);
            SpriteRenderer GO2 = GameObject.Find("pack/GameObject/fleche_store").GetComponent<SpriteRenderer>();
            GO2.color = new Color(GO2.color.r, GO2.color.g, GO2.color.b, 0.2f);
            SpriteRenderer GO3 = GameObject.Find("pack/GameObject/indices_10_store").GetComponent<SpriteRenderer>();
            GO3.color = new Color(GO3.color.r, GO3.color.g, GO3.color.b, 0.2f);
        }

    }

	// Update is called once per frame
	void Update () {
	
	}
}
