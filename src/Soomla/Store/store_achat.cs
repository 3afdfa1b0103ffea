/*
 * Shows the store's market prices and runs in-app purchases for four store buttons, each of which
 * carries this component. At start, each of four market items has its price and currency written
 * into a pair of UI texts. A click plays a sound if audio is on, removes all four buttons'
 * purchase handlers, asks the store to buy the item tied to the clicked button, and subscribes
 * this instance's handler. When the purchase event fires, the handler greys out and stamps the
 * bought button and any buttons its purchase covers, then writes hint, level and ads values to
 * PlayerPrefs. Start must have filled the four button fields before any click, since the click
 * handler reads all of them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Soomla.Store;

namespace Soomla.Store {
public class store_achat : MonoBehaviour {

	/// <summary>
	/// The four store buttons, looked up by scene name in Start; every instance finds the same four
	/// objects, so any instance's handler can update all of them.
	/// </summary>
	private GameObject achat_5;
	private GameObject achat_10;
	private GameObject achat_lvl;
	private GameObject pack;
	/// <summary>
	/// Daily hint count read in the purchase handler, taken as 1 when the key is unset.
	/// </summary>
	private int nb_indice;
	/// <summary>
	/// Prefab cloned over each bought button as a purchase stamp; public so it can be assigned on
	/// the component.
	/// </summary>
	public Transform achat_effectue;
	private AudioSource son;
	
	// Use this for initialization
	void Start () {
		achat_5 = GameObject.Find("5_hints");
		achat_10 = GameObject.Find("10_hints");
		achat_lvl = GameObject.Find("lvl");
		pack = GameObject.Find("pack");
		
		// The explicit cast throws if this item is not bought through the market; the same lookup,
		// cast and fallback repeats for each of the four product ids.
		PurchasableVirtualItem pvim1 = StoreInfo.GetPurchasableItemWithProductId("packs_id");
		PurchaseWithMarket pmm1 = (PurchaseWithMarket)pvim1.PurchaseType;
		MarketItem mim1 = pmm1.MarketItem;
		string pricef1, currencyf1;
		// An empty localized string means the market has given no price yet, so the item's own
		// price is shown instead.
		if (mim1.MarketPriceAndCurrency.Length > 0) {
			pricef1 = mim1.MarketPriceAndCurrency;
			currencyf1 = mim1.MarketCurrencyCode;
		} else {
			// F2 keeps two decimals, so a price of 1.5 shows as "1.50", paired with a fixed "USD"
			// label.
			pricef1 = ""+mim1.Price.ToString("F2");
			currencyf1 = "USD";
		}
		//récupération du prix et de la monnaie
		GameObject.Find("PrixStorePack1").GetComponent<Text>().text = pricef1;
		GameObject.Find("PrixStorePack1D").GetComponent<Text>().text = currencyf1;
		
		PurchasableVirtualItem pvim2 = StoreInfo.GetPurchasableItemWithProductId("levels_id");
		PurchaseWithMarket pmm2 = (PurchaseWithMarket)pvim2.PurchaseType;
		MarketItem mim2 = pmm2.MarketItem;
		string pricef2, currencyf2;
		if (mim2.MarketPriceAndCurrency.Length > 0) {
			pricef2 = mim2.MarketPriceAndCurrency;
			currencyf2 = mim2.MarketCurrencyCode;
		} else {
			pricef2 = ""+mim2.Price.ToString("F2");
			currencyf2 = "USD";
		}
		//récupération du prix et de la monnaie
		GameObject.Find("PrixStore2").GetComponent<Text>().text = pricef2;
		GameObject.Find("PrixStore2D").GetComponent<Text>().text = currencyf2;
		
		PurchasableVirtualItem pvim3 = StoreInfo.GetPurchasableItemWithProductId("hint_id");
		PurchaseWithMarket pmm3 = (PurchaseWithMarket)pvim3.PurchaseType;
		MarketItem mim3 = pmm3.MarketItem;
		string pricef3, currencyf3;
		if (mim3.MarketPriceAndCurrency.Length > 0) {
			pricef3 = mim3.MarketPriceAndCurrency;
			currencyf3 = mim3.MarketCurrencyCode;
		} else {
			pricef3 = ""+mim3.Price.ToString("F2");
			currencyf3 = "USD";
		}
		//récupération du prix et de la monnaie
		GameObject.Find("PrixStore3").GetComponent<Text>().text = pricef3;
		GameObject.Find("PrixStore3D").GetComponent<Text>().text = currencyf3;
		
		PurchasableVirtualItem pvim4 = StoreInfo.GetPurchasableItemWithProductId("hints_id");
		PurchaseWithMarket pmm4 = (PurchaseWithMarket)pvim4.PurchaseType;
		MarketItem mim4 = pmm4.MarketItem;
		string pricef4, currencyf4;
		if (mim4.MarketPriceAndCurrency.Length > 0) {
			pricef4 = mim4.MarketPriceAndCurrency;
			currencyf4 = mim4.MarketCurrencyCode;
		} else {
			pricef4 = ""+mim4.Price.ToString("F2");
			currencyf4 = "USD";
		}
		//récupération du prix et de la monnaie
		GameObject.Find("PrixStore4").GetComponent<Text>().text = pricef4;
		GameObject.Find("PrixStore4D").GetComponent<Text>().text = currencyf4;
		
		
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Runs only while this button's 2D collider is enabled; the purchase handler disables the
	/// colliders of bought buttons so they stop reacting.
	/// </summary>
	void OnMouseDown(){
		
		// One purchase handler at a time: every button's handler does the same work.
		foreach(GameObject bouton in new GameObject[]{achat_5, achat_10, achat_lvl, pack}) StoreEvents.OnMarketPurchase-=bouton.GetComponent<store_achat>().onMarketPurchase;
		// GetInt returns 0 for a missing key, so the click sound plays only once "audio" has been
		// stored as 1.
		if(PlayerPrefs.GetInt("audio") == 1){
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}
		// The four checks are independent, but each compares against a different button, so only
		// the branch for the clicked button runs.
		if(this.gameObject == achat_5) {
			try {
				//éssayer d'aller sur le store pour acheter les hints
				StoreInventory.BuyItem("5_hint");
				// Subscribing after BuyItem means a thrown exception leaves no handler attached
				// for this click.
				StoreEvents.OnMarketPurchase+=onMarketPurchase;
			}
			catch (UnityException e) {
				// Store errors are only logged; the button stays clickable and no state changes.
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
		}
		
		if(this.gameObject == achat_10) {
			try {
				//éssayer d'aller sur le store pour acheter les hints
				StoreInventory.BuyItem("10_hints");
				StoreEvents.OnMarketPurchase+=onMarketPurchase;
			}
			catch (UnityException e) {
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
		}		
		
		if(this.gameObject == achat_lvl) {
			try {
				//éssayer d'aller sur le store pour acheter les niveaux
				StoreInventory.BuyItem("44_levels");
				StoreEvents.OnMarketPurchase+=onMarketPurchase;
			}
			catch (UnityException e) {
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
		}
		
		if(this.gameObject == pack) {
			try {
				//éssayer d'aller sur le store pour acheter le pack
				StoreInventory.BuyItem("packs");
				StoreEvents.OnMarketPurchase+=onMarketPurchase;
			}
			catch (UnityException e) {
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
		}
	}
	
	void OnDestroy(){
		// The event is static, so the handler is removed here to keep it from being called on a
		// destroyed component.
		StoreEvents.OnMarketPurchase-=onMarketPurchase;
	}
	
	/// <summary>
	/// Works only from the item id, so whichever instance is subscribed applies the same changes to
	/// all four buttons.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra){
		
		//si achat de 5 indices
		if(pvi.ItemId == "5_hint"){
			// Turning the collider off stops further clicks on this button; the alpha of 0.2 below
			// marks it visually as bought.
			achat_5.collider2D.enabled = false;
			// A z of -2 places the stamp in front of the button.
			Instantiate(achat_effectue,new Vector3(achat_5.transform.position.x,achat_5.transform.position.y,-2),Quaternion.identity);
			// A leading slash matches only root objects, so the clone is found here while it is
			// still at root; once it is parented below, the next Find picks up the next new clone
			// and not this one.
			GameObject stamp = GameObject.Find("/achat_effectue_store(Clone)");
			stamp.transform.parent = achat_5.transform;
			achat_5.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s = GameObject.Find("5_hints/indices_5_store").GetComponent<SpriteRenderer>();
			s.color = new Color(s.color.r, s.color.g, s.color.b,0.2f);
			SpriteRenderer s4 = GameObject.Find("5_hints/fleche_store").GetComponent<SpriteRenderer>();
			s4.color = new Color(s4.color.r, s4.color.g, s4.color.b,0.2f);
			// Sets both the daily allowance and the current count to 5, and the ads flag to 1.
			PlayerPrefs.SetInt("indice_par_jour",5);
			PlayerPrefs.SetInt("indice",5);
			PlayerPrefs.SetInt("ads",1);
		}
		//si achat de 10 indices
		if(pvi.ItemId == "10_hints"){
			// Ten hints also covers the five-hint offer, so both buttons are stamped and disabled.
			achat_5.collider2D.enabled = false;
			achat_10.collider2D.enabled = false;
			Instantiate(achat_effectue,new Vector3(achat_5.transform.position.x,achat_5.transform.position.y,-2),Quaternion.identity);
			GameObject stamp = GameObject.Find("/achat_effectue_store(Clone)");
			stamp.transform.parent = achat_5.transform;
			Instantiate(achat_effectue,new Vector3(achat_10.transform.position.x,achat_10.transform.position.y,-2),Quaternion.identity);
			GameObject stamp2 = GameObject.Find("/achat_effectue_store(Clone)");
			stamp2.transform.parent = achat_10.transform;
			achat_5.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s = GameObject.Find("5_hints/indices_5_store").GetComponent<SpriteRenderer>();
			s.color = new Color(s.color.r, s.color.g, s.color.b,0.2f);
			SpriteRenderer s4 = GameObject.Find("5_hints/fleche_store").GetComponent<SpriteRenderer>();
			s4.color = new Color(s4.color.r, s4.color.g, s4.color.b,0.2f);
			achat_10.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s10 = GameObject.Find("10_hints/indices_10_store").GetComponent<SpriteRenderer>();
			s10.color = new Color(s10.color.r, s10.color.g, s10.color.b,0.2f);
			SpriteRenderer s40 = GameObject.Find("10_hints/fleche_store").GetComponent<SpriteRenderer>();
			s40.color = new Color(s40.color.r, s40.color.g, s40.color.b,0.2f);
			// With the levels already bought, this purchase leaves nothing more that the pack
			// adds, so the pack button is closed as well.
			if(PlayerPrefs.HasKey("pack1")){	//si achet du pack déjà effectué
				Instantiate(achat_effectue,new Vector3(pack.transform.position.x,pack.transform.position.y,-2),Quaternion.identity);
				GameObject stamp3 = GameObject.Find("/achat_effectue_store(Clone)");
				stamp3.transform.parent = pack.transform;
				pack.collider2D.enabled = false;
				pack.GetComponent<CanvasGroup>().alpha = 0.2f;
				SpriteRenderer s2 = GameObject.Find("pack/GameObject/44_store").GetComponent<SpriteRenderer>();
				s2.color = new Color(s2.color.r, s2.color.g, s2.color.b,0.2f);
				SpriteRenderer s5 = GameObject.Find("pack/GameObject/fleche_store").GetComponent<SpriteRenderer>();
				s5.color = new Color(s5.color.r, s5.color.g, s5.color.b,0.2f);
				SpriteRenderer s3 = GameObject.Find("pack/GameObject/indices_10_store").GetComponent<SpriteRenderer>();
				s3.color = new Color(s3.color.r, s3.color.g, s3.color.b,0.2f);
			}
			// Overwrites any earlier value, so buying 10 after 5 leaves 10.
			PlayerPrefs.SetInt("indice_par_jour",10);
			PlayerPrefs.SetInt("indice",10);
			PlayerPrefs.SetInt("ads",1);
		}
		//si achat livre 44 niveaux
		if(pvi.ItemId == "44_levels"){
			achat_lvl.collider2D.enabled = false;
			Instantiate(achat_effectue,new Vector3(achat_lvl.transform.position.x,achat_lvl.transform.position.y,-2),Quaternion.identity);
			GameObject stamp = GameObject.Find("/achat_effectue_store(Clone)");
			stamp.transform.parent = achat_lvl.transform;
			achat_lvl.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s = GameObject.Find("lvl/44_store").GetComponent<SpriteRenderer>();
			s.color = new Color(s.color.r, s.color.g, s.color.b,0.2f);
			SpriteRenderer s4 = GameObject.Find("lvl/fleche_store").GetComponent<SpriteRenderer>();
			s4.color = new Color(s4.color.r, s4.color.g, s4.color.b,0.2f);
			// The pack is closed only if ten daily hints were bought before; with no key the count
			// is 1 and the pack stays open.
			if(PlayerPrefs.HasKey("indice_par_jour")){
				nb_indice = PlayerPrefs.GetInt("indice_par_jour");
			}else{
				nb_indice = 1;
			}
			if(nb_indice==10){		//si l'achat de 10 indices déjà effectué
				Instantiate(achat_effectue,new Vector3(pack.transform.position.x,pack.transform.position.y,-2),Quaternion.identity);
				GameObject stamp2 = GameObject.Find("/achat_effectue_store(Clone)");
				stamp2.transform.parent = pack.transform;
				pack.collider2D.enabled = false;
				pack.GetComponent<CanvasGroup>().alpha = 0.2f;
				SpriteRenderer s2 = GameObject.Find("pack/GameObject/44_store").GetComponent<SpriteRenderer>();
				s2.color = new Color(s2.color.r, s2.color.g, s2.color.b,0.2f);
				SpriteRenderer s5 = GameObject.Find("pack/GameObject/fleche_store").GetComponent<SpriteRenderer>();
				s5.color = new Color(s5.color.r, s5.color.g, s5.color.b,0.2f);
				SpriteRenderer s3 = GameObject.Find("pack/GameObject/indices_10_store").GetComponent<SpriteRenderer>();
				s3.color = new Color(s3.color.r, s3.color.g, s3.color.b,0.2f);
			}
			// The pack1 key guards the level bonus so buying both the levels and the pack adds the
			// 44 levels only once.
			if(!PlayerPrefs.HasKey("pack1")){		//si niveaux pas encore débloqués
				PlayerPrefs.SetInt("pack1",1);		
				int stage_spe;
				if(PlayerPrefs.HasKey("level_spe")){
					stage_spe = PlayerPrefs.GetInt("level_spe");
				}else{
					stage_spe = 0;
				}		
				// For example, no saved value gives 0 + 44 = 44, and a saved 10 gives 54.
				stage_spe += 44;
				PlayerPrefs.SetInt("level_spe",stage_spe);
			}
			PlayerPrefs.SetInt("ads",1);
		}
		//si achat pack
		if(pvi.ItemId == "packs"){
			// The pack covers every other offer, so all four buttons are stamped, faded and
			// disabled below.
			pack.collider2D.enabled = false;
			if(PlayerPrefs.HasKey("indice_par_jour")){
				nb_indice = PlayerPrefs.GetInt("indice_par_jour");
			}else{
				nb_indice = 1;
			}
			Instantiate(achat_effectue,new Vector3(pack.transform.position.x,pack.transform.position.y,-2),Quaternion.identity);
			GameObject stamp = GameObject.Find("/achat_effectue_store(Clone)");
			stamp.transform.parent = pack.transform;
			pack.collider2D.enabled = false;
			pack.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s = GameObject.Find("pack/GameObject/44_store").GetComponent<SpriteRenderer>();
			s.color = new Color(s.color.r, s.color.g, s.color.b,0.2f);
			SpriteRenderer s4 = GameObject.Find("pack/GameObject/fleche_store").GetComponent<SpriteRenderer>();
			s4.color = new Color(s4.color.r, s4.color.g, s4.color.b,0.2f);
			SpriteRenderer s2 = GameObject.Find("pack/GameObject/indices_10_store").GetComponent<SpriteRenderer>();
			s2.color = new Color(s2.color.r, s2.color.g, s2.color.b,0.2f);
			Instantiate(achat_effectue,new Vector3(achat_lvl.transform.position.x,achat_lvl.transform.position.y,-2),Quaternion.identity);
			GameObject stamp2 = GameObject.Find("/achat_effectue_store(Clone)");
			stamp2.transform.parent = achat_lvl.transform;
			achat_lvl.collider2D.enabled = false;
			achat_lvl.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s3 = GameObject.Find("lvl/44_store").GetComponent<SpriteRenderer>();
			s3.color = new Color(s3.color.r, s3.color.g, s3.color.b,0.2f);
			SpriteRenderer s5 = GameObject.Find("lvl/fleche_store").GetComponent<SpriteRenderer>();
			s5.color = new Color(s5.color.r, s5.color.g, s5.color.b,0.2f);
			Instantiate(achat_effectue,new Vector3(achat_5.transform.position.x,achat_5.transform.position.y,-2),Quaternion.identity);
			GameObject stamp3 = GameObject.Find("/achat_effectue_store(Clone)");
			stamp3.transform.parent = achat_5.transform;
			achat_5.collider2D.enabled = false;
			achat_5.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s6 = GameObject.Find("5_hints/indices_5_store").GetComponent<SpriteRenderer>();
			s6.color = new Color(s6.color.r, s6.color.g, s6.color.b,0.2f);
			SpriteRenderer s7 = GameObject.Find("5_hints/fleche_store").GetComponent<SpriteRenderer>();
			s7.color = new Color(s7.color.r, s7.color.g, s7.color.b,0.2f);
			Instantiate(achat_effectue,new Vector3(achat_10.transform.position.x,achat_10.transform.position.y,-2),Quaternion.identity);
			GameObject stamp4 = GameObject.Find("/achat_effectue_store(Clone)");
			stamp4.transform.parent = achat_10.transform;
			achat_10.collider2D.enabled = false;
			achat_10.GetComponent<CanvasGroup>().alpha = 0.2f;
			SpriteRenderer s8 = GameObject.Find("10_hints/indices_10_store").GetComponent<SpriteRenderer>();
			s8.color = new Color(s8.color.r, s8.color.g, s8.color.b,0.2f);
			SpriteRenderer s9 = GameObject.Find("10_hints/fleche_store").GetComponent<SpriteRenderer>();
			s9.color = new Color(s9.color.r, s9.color.g, s9.color.b,0.2f);
			// The pack grants the ten-hint allowance, with the same values as the ten-hint
			// purchase.
			PlayerPrefs.SetInt("indice_par_jour",10);
			PlayerPrefs.SetInt("indice",10);
			// Same once-only level bonus as for the levels purchase, sharing the pack1 key so
			// neither purchase adds the 44 levels twice.
			if(!PlayerPrefs.HasKey("pack1")){
				PlayerPrefs.SetInt("pack1",1);		
				int stage_spe;
				if(PlayerPrefs.HasKey("level_spe")){
					stage_spe = PlayerPrefs.GetInt("level_spe");
				}else{
					stage_spe = 0;
				}		
				stage_spe += 44;
				PlayerPrefs.SetInt("level_spe",stage_spe);
			}
			// Every purchase branch stores 1 under "ads", whichever item was bought.
			PlayerPrefs.SetInt("ads",1);
		}
	}
}
}
