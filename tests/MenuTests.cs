using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Start_opens_Menu1_with_the_saved_colour_scaled_labels_in_the_device_language()
	{
		Assert.Equal("Menu1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Background/Jaune_oxo_menu1"));
		Assert.NotNull(GameObject.Find("Background/Rouge_menu1"));
		Assert.NotNull(GameObject.Find("Background/Bouton_menu3/Bouton_noter_en_menu1"));
		Assert.Equal(5.625f / 8f, Menu1.scale, 4);
		Assert.Equal("Jaune", PlayerPrefs.GetString("oxo"));
	}
}
