using UnityEngine;
using Soomla.Store;

namespace Soomla.Store {
    public class MainStore : MonoBehaviour
    {
        void Start() {
            // Must run before StoreInventory is queried; Update only runs after Start.
            SoomlaStore.Initialize(new AssetStore());
        }

        /// <summary>
        /// Runs every frame, so these preferences are rewritten continuously while an item is
        /// owned; if both hint goods are owned, the 10 from the later check wins.
        /// </summary>
        void Update() {	//si on achete une game item, on active une preference. Que l'achat soit à vie ou par jour, on met quand meme la condition indice_par_jour car elle est aussi utilisé pour determiner la frequence de pub
            if (StoreInventory.GetItemBalance("5_hint") >= 1)
            {
                PlayerPrefs.SetInt("indice_par_jour", 5);
                PlayerPrefs.SetInt("indice", 5);
                PlayerPrefs.SetInt("ads", 1);
            }
            if (StoreInventory.GetItemBalance("10_hints") >= 1)
            {
                PlayerPrefs.SetInt("indice_par_jour", 10);
                PlayerPrefs.SetInt("indice", 10);
                PlayerPrefs.SetInt("ads", 1);
            }
			if (StoreInventory.GetItemBalance("44_levels") >= 1)
            {
				// pack1 guards the increment so the 44 levels are added once, across frames and
				// when both 44_levels and packs are owned; e.g. level_spe 0 becomes 44, never 88.
				if (!PlayerPrefs.HasKey("pack1")){
					PlayerPrefs.SetInt("pack1", 1);
					//rajoute le nombre de niveau du pack
					int nb0;
                	if (PlayerPrefs.HasKey("level_spe")) { nb0 = PlayerPrefs.GetInt("level_spe"); } else { nb0 = 0; }
                	nb0 = nb0 + 44;
                	PlayerPrefs.SetInt("level_spe", nb0);
				}
                PlayerPrefs.SetInt("ads", 1);
            }
			if (StoreInventory.GetItemBalance("packs") >= 1)
            {
                PlayerPrefs.SetInt("indice_par_jour", 10);
                PlayerPrefs.SetInt("indice", 10);
				if (!PlayerPrefs.HasKey("pack1")){
					PlayerPrefs.SetInt("pack1", 1);
					//rajoute le nombre de niveau du pack
					int nb0;
                	if (PlayerPrefs.HasKey("level_spe")) { nb0 = PlayerPrefs.GetInt("level_spe"); } else { nb0 = 0; }
                	nb0 = nb0 + 44;
                	PlayerPrefs.SetInt("level_spe", nb0);
				}
                PlayerPrefs.SetInt("ads", 1);
            }
        }
    }
}
