/*
 * Drives scene scripts directly: AmbientLight's tint for given clock times, three button handlers
 * that each load level 0, OutroManager's three-second button lock measured through the engine
 * clock, and PirateBoat handing out its items a single time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's clock and scene are shared, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests {
	[Theory]
	[InlineData(18, 12, 0.05f, 0.2f)]
	[InlineData(22, 0, 0f, 0.45f)]
	[InlineData(3, 0, 0f, 0.45f)]
	[InlineData(6, 45, 0f, 0.25f)]
	[InlineData(12, 0, 0f, 0f)]
	public void ambient_light_tints_the_image_by_the_hour(int hour, int minute, float red, float alpha) {
		GameObject sky = new GameObject();
		Image image = sky.AddComponent<Image>();
		TimeObserver observer = sky.AddComponent<AmbientLight>();
		// Green stays 0 in every row. Red shows only at 18:12 (0.05), the night hours 22:00 and
		// 3:00 share alpha 0.45, and noon gives no tint.
		observer.TimeUpdate(1, new GameTime { hour = hour, minute = minute }, 1);
		Assert.Equal(red, image.color.r, 4);
		Assert.Equal(0f, image.color.g);
		Assert.Equal(alpha, image.color.a, 4);
	}

	[Fact]
	public void button_handlers_load_the_first_scene() {
		GameObject outro = new GameObject();
		// OutroManager is given a child holding a Button, which it looks after as the lock test
		// shows.
		outro.children.Add(new GameObject());
		outro.children[0].AddComponent<Button>();
		System.Action[] handlers = {
			new GameObject().AddComponent<CopyRightManager>().load_main_screen,
			new GameObject().AddComponent<LoadMainMenuScript>().load_main_menu,
			outro.AddComponent<OutroManager>().done,
		};
		foreach (System.Action handler in handlers) {
			// Reset before each handler so a level 0 left by the previous one cannot make the
			// check pass.
			Application.loadedLevel = -1;
			handler();
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void outro_button_is_locked_for_three_seconds() {
		GameObject outro = new GameObject();
		outro.children.Add(new GameObject());
		Button button = outro.children[0].AddComponent<Button>();
		outro.AddComponent<OutroManager>();
		Assert.False(button.interactable);
		// Two seconds is not enough; the button becomes interactable only once the total reaches
		// three.
		Time.Advance(2f);
		Assert.False(button.interactable);
		Time.Advance(1f);
		Assert.True(button.interactable);
	}

	[Fact]
	public void pirate_boat_hands_its_goods_over_once() {
		PirateBoat boat = new GameObject().AddComponent<PirateBoat>();
		Assert.Equal(new[] { ItemType.Shovel, ItemType.TreasureMap }, boat.take_items().ConvertAll(item => item.item_type));
		// The second call returns null, so the goods can be taken only once.
		Assert.Null(boat.take_items());
	}
}
