// The host's part, played over the stand-ins in stubs/: creates the game's classes as the engine and
// Easy Save would, sets each job going once and prints what comes back. The first argument is the
// save file's path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A component with one saved field; Main puts one holding 9 logs on a game object and checks the
/// count after the file is read back.
/// </summary>
public class Campfire : MonoBehaviour {
	public int logs;
}

/// <summary>
/// ES2TypeManager picks this up because it is a concrete ES2Type subclass with a parameterless
/// constructor. It is used for every Campfire written or read, and its stream form is the log count
/// alone, as one int.
/// </summary>
public class ES2UserType_Campfire : ES2Type {
	public ES2UserType_Campfire() : base(typeof(Campfire)) {}

	public override void Write(object obj, ES2Writer writer) {
		writer.Write<int>(((Campfire)obj).logs);
	}

	public override object Read(ES2Reader reader) {
		// Builds a fresh Campfire and fills it through the two-argument Read, so both read paths
		// take the one int from the place Write put it.
		Campfire container = new Campfire();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c) {
		((Campfire)c).logs = reader.Read<int>();
	}
}

public static class Program {
	/// <summary>
	/// Joins item types with spaces; a null sequence prints as the word null instead of throwing.
	/// </summary>
	static string names(IEnumerable<Item> items) {
		return items == null ? "null" : string.Join(" ", items.Select(item => item.item_type));
	}

	/// <summary>
	/// The first index picks the row, so {{0,3,3},{3,3,3},{3,3,1}} prints as 0 3 3 | 3 3 3 | 3 3 1.
	/// </summary>
	static string rows(int[,] map) {
		return string.Join(" | ", Enumerable.Range(0, map.GetLength(0)).Select(x => string.Join(" ", Enumerable.Range(0, map.GetLength(1)).Select(y => map[x, y]))));
	}

	/// <summary>
	/// Covers every Player and PlayerProgress field, so the saved line and the loaded line can be
	/// compared as text.
	/// </summary>
	static string describe(Player p) {
		PlayerProgress progress = p.player_progress;
		return $"flags {p.hammer_telescope_found} {p.map_shovel_found} {p.match_box_found} {p.combined_axe} {p.combined_egge} {p.combined_slingshot} {p.combined_angel}, "
			+ $"items {names(p.inventory.items)}, progress {progress.woods} {progress.wood_piles_on_fire} {progress.sos_build} {progress.boats} "
			+ $"{progress.axe} {progress.matchbox} {progress.telescope} {progress.pirate_stuff} {progress._progress_percent}%, "
			+ $"health {p._drink_health} {p._eat_health} {p._total_health}";
	}

	/// <summary>
	/// Each printed line starts with a section number. Time and Application are static, so the
	/// order of the sections matters.
	/// </summary>
	public static void Main(string[] args) {
		GameObject sky = new GameObject();
		// The Image is added first because AddComponent runs the new component's Awake before it
		// returns.
		Image tint = sky.AddComponent<Image>();
		TimeObserver light = sky.AddComponent<AmbientLight>();
		// Sends four clock readings, 12:00, 18:12, 22:00 and 06:45, each as one added minute on
		// day 1; the :00 format pads 6 to 06.
		foreach (int[] at in new[] { new[] { 12, 0 }, new[] { 18, 12 }, new[] { 22, 0 }, new[] { 6, 45 } }) {
			light.TimeUpdate(1, new GameTime { hour = at[0], minute = at[1] }, 1);
			Console.WriteLine($"1 tint at {at[0]:00}:{at[1]:00}: r {tint.color.r:0.00} g {tint.color.g} b {tint.color.b} a {tint.color.a:0.00}");
		}

		GameObject outro = new GameObject();
		// The button is on a child object and already exists when OutroManager's Awake runs inside
		// AddComponent.
		outro.children.Add(new GameObject());
		Button button = outro.children[0].AddComponent<Button>();
		OutroManager outro_manager = outro.AddComponent<OutroManager>();
		Console.WriteLine($"3 outro button interactable at {Time.time}s: {button.interactable}");
		// Time.Advance(3f) runs every Invoke that falls due within these 3 seconds, earliest
		// first, and sets Time.deltaTime to 3.
		Time.Advance(3f);
		Console.WriteLine($"3 outro button interactable at {Time.time}s: {button.interactable}");

		Action[] handlers = { new GameObject().AddComponent<CopyRightManager>().load_main_screen, new GameObject().AddComponent<LoadMainMenuScript>().load_main_menu, outro_manager.done };
		foreach (Action handler in handlers) {
			// Resetting before each call makes a handler that loads no scene print -1 rather than
			// the previous scene.
			Application.loadedLevel = -1;
			handler();
			Console.WriteLine($"2 {handler.Method.DeclaringType}.{handler.Method.Name}: scene {Application.loadedLevel} loaded");
		}

		PirateBoat boat = new GameObject().AddComponent<PirateBoat>();
		// take_items is called twice on the same boat, so the line shows what a second call
		// returns.
		Console.WriteLine($"4 pirate boat goods: {names(boat.take_items())}, then {names(boat.take_items())}");

		Inventory inventory = new Inventory();
		// The inventory is still empty here. The tests expect SlingShot for Liana + Stone, Angel
		// for Branch + Liana and null for Leaf + Stone, which the ?? prints as null.
		ItemType[][] pairs = { new[] { ItemType.Liana, ItemType.Stone }, new[] { ItemType.Branch, ItemType.Liana }, new[] { ItemType.Stone, ItemType.Branch }, new[] { ItemType.Leaf, ItemType.Stone } };
		foreach (ItemType[] pair in pairs)
			Console.WriteLine($"5 {pair[0]} + {pair[1]}: {ItemCombiner.combine_items(new Item(pair[0]), new Item(pair[1]), inventory)?.item_type.ToString() ?? "null"}");
		inventory.items.Add(new Item(ItemType.Axe));
		// With an Axe held, the tests expect this pair to give Egge instead of Axe.
		Console.WriteLine($"5 Branch + Stone with an Axe held: {ItemCombiner.combine_items(new Item(ItemType.Branch), new Item(ItemType.Stone), inventory).item_type}");

		// != compares List references, so True means each call built a separate list.
		Console.WriteLine($"6 tree item types: {string.Join(" ", ItemTypeUtils.get_treeitem_types())}, a new list each call: {ItemTypeUtils.get_treeitem_types() != ItemTypeUtils.get_treeitem_types()}");

		// Each drop changes the grid in place and builds on the one before, so (0,0) is no longer
		// 0 by the time the third drop looks around (1,1).
		int[,] ground = { { 0, 3, 3 }, { 3, 3, 3 }, { 3, 3, 1 } };
		new MyParticle(1).drop(ground, 0, 0);
		Console.WriteLine($"7 particle on the empty cell (0,0): {rows(ground)}");
		new MyParticle(1).drop(ground, 0, 2);
		Console.WriteLine($"7 particle on (0,2), no lower neighbour: {rows(ground)}");
		new MyParticle(1).drop(ground, 1, 1);
		Console.WriteLine($"7 particle on (1,1), rolled to a lower neighbour: {rows(ground)}");

		int[,] peak = new int[5, 5];
		// The peak is on the first row, so the blur meets cells above it that fall outside the
		// grid.
		peak[0, 2] = 1000;
		Filter filter = new GaussianFilter();
		Console.WriteLine($"8 blurred peak at an edge: {rows(filter.filter(peak))}");

		// Following the tests' bands, 7 is NormalGrass, 22 FloodedGrass and 40 Mask, while 45, 46
		// and 47 give Water, Sand and Mud.
		Console.WriteLine($"9 identifiers 7 22 40 45 46 47: {string.Join(" ", new[] { 7, 22, 40, 45, 46, 47 }.Select(ImageMapper.get_type_for_identifier))}");
		// The tests expect 3, 18 and 33 for this shape, so the flooded id is 15 above the normal
		// id and the path mask is 30 above it. For the steep shape (2,0,0) they expect -1.
		Console.WriteLine($"9 shape (0,-1,-1): grass {ImageMapper.normal_grass_for_Neighbours(0, -1, -1)}, flooded {ImageMapper.flooded_grass_for_Neighbours(0, -1, -1)}, "
			+ $"path mask {ImageMapper.path_mask_for_Neighbours(0, -1, -1)}; steep (2,0,0): grass {ImageMapper.normal_grass_for_Neighbours(2, 0, 0)}; "
			+ $"mask for 5: {ImageMapper.mask_for_normal_id(5)}, for 46: {ImageMapper.mask_for_normal_id(46)}");

		// A path that turns at (0,0): a start suffix for the first step, a triple suffix for each
		// inner point, and an end suffix for the last step.
		Vector2i[] path = { new Vector2i(2, 0), new Vector2i(1, 0), new Vector2i(0, 0), new Vector2i(0, 1) };
		// The tests expect 0_1U for the first triple on flat ground; the final call repeats that
		// triple over the falling shape (0,-1,-1).
		Console.WriteLine($"10 river (2,0) (1,0) (0,0) (0,1): {ImageMapper.river_starting_suffex(path[0], path[1])} "
			+ $"{ImageMapper.get_river_suffix_for_triple(path[0], path[1], path[2], 0, 0, 0)} {ImageMapper.get_river_suffix_for_triple(path[1], path[2], path[3], 0, 0, 0)} "
			+ $"{ImageMapper.river_end_suffex(path[2], path[3])}; down a slope (0,-1,-1): {ImageMapper.get_river_suffix_for_triple(path[0], path[1], path[2], 0, -1, -1)}");

		RectTransform panel = new GameObject().AddComponent<RectTransform>();
		panel.position = new Vector3(40, 30, 0);
		panel.sizeDelta = new Vector2(200, 100);
		// With a null camera WorldToScreenPoint keeps a point's x and y, so the matching test
		// expects the rect to equal position and size.
		Rect screen = panel.GetScreenRect(null);
		Console.WriteLine($"15 panel at (40,30) sized 200x100 on an overlay canvas: x {screen.x} y {screen.y} width {screen.width} height {screen.height}");

		Console.WriteLine($"16 remap 0.25 from 0..1 to 10..20: {0.25f.Remap(0, 1, 10, 20)}; 7 from 0..10 to 0..255: {7.Remap(0, 10, 0, 255)}");

		Touch touch = new Touch { deltaPosition = new Vector2(12, -6), deltaTime = 0.05f };
		// This must be set here because the Time.Advance(3f) call above left deltaTime at 3.
		// Following the tests, the delta is scaled by 0.02 / 0.05 = 0.4, about (4.8, -2.4), and a
		// touch time of 0 leaves it unchanged.
		Time.deltaTime = 0.02f;
		Vector2 moved = touch.FixedTouchDelta();
		touch.deltaTime = 0;
		Vector2 unscaled = touch.FixedTouchDelta();
		Console.WriteLine($"17 touch (12,-6) over 0.05s in a 0.02s frame: ({moved.x}, {moved.y}); with no touch time: ({unscaled.x}, {unscaled.y})");

		// Fields get non-default values so that a field lost in the save shows up as a difference
		// between the two printed lines.
		Player player = new Player { hammer_telescope_found = true, combined_axe = true, _drink_health = 0.8f, _eat_health = 0.6f, _total_health = 0.7f };
		player.inventory.items.AddRange(new[] { new Item(ItemType.Shovel), new Item(ItemType.Liana) });
		player.player_progress = new PlayerProgress { woods = 12, wood_piles_on_fire = 1, sos_build = 2, axe = true, _progress_percent = 40 };
		IslandTimer timer = new IslandTimer { day = 4, time = new GameTime { hour = 19, minute = 30, day = 4 } };
		HeightMap map = new HeightMap { data = filter.filter(peak) };
		Vector2i spot = new Vector2i(3, -2);
		AudioClip clip = AudioClip.Create("surf", 4, 1, 8000, false);
		clip.SetData(new[] { 0f, 0.5f, -0.5f, 0.25f }, 0);
		// Every setting differs from Texture2D's defaults; the 4 bytes are exactly the one RGBA
		// pixel that LoadRawTextureData needs.
		Texture2D texture = new Texture2D(1, 1) { filterMode = FilterMode.Point, anisoLevel = 2, wrapMode = TextureWrapMode.Clamp, mipMapBias = 0.5f };
		texture.LoadRawTextureData(new byte[] { 255, 128, 0, 255 });
		GameObject camp = new GameObject();
		camp.AddComponent<Campfire>().logs = 9;
		camp.AddComponent<Image>();

		// With no argument the file goes to the temp folder; File.Create replaces any file already
		// there.
		string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "island.sav");
		using (FileStream stream = File.Create(file)) {
			// The stream carries no type keys, so the read block below must take these seven
			// values back in this order and as these types. Each Write looks up the ES2 type of
			// the value's runtime type and throws NotSupportedException if none is registered.
			ES2Writer writer = new ES2Writer(stream);
			writer.Write(player);
			writer.Write(timer);
			writer.Write(map);
			writer.Write(spot);
			writer.Write(clip);
			writer.Write(texture);
			writer.Write(camp);
		}
		Console.WriteLine($"11 saved to {file}: player {describe(player)}; timer day {timer.day} at {timer.time.hour}:{timer.time.minute} of day {timer.time.day}; "
			+ $"height map {rows(map.data)}; position ({spot.x}, {spot.y})");
		using (FileStream stream = File.OpenRead(file)) {
			ES2Reader reader = new ES2Reader(stream);
			// Read<T> chooses the ES2 type by T, not from the stream, so each type here must match
			// the write at the same position.
			Player loaded_player = reader.Read<Player>();
			IslandTimer loaded_timer = reader.Read<IslandTimer>();
			HeightMap loaded_map = reader.Read<HeightMap>();
			Vector2i loaded_spot = reader.Read<Vector2i>();
			Console.WriteLine($"11 loaded: player {describe(loaded_player)}; timer day {loaded_timer.day} at {loaded_timer.time.hour}:{loaded_timer.time.minute} of day {loaded_timer.time.day}; "
				+ $"height map {rows(loaded_map.data)}; position ({loaded_spot.x}, {loaded_spot.y})");

			AudioClip loaded_clip = reader.Read<AudioClip>();
			// GetData copies as many floats as the buffer holds, interleaved by channel, so
			// samples × channels (4 × 1) takes the whole clip.
			float[] samples = new float[loaded_clip.samples * loaded_clip.channels];
			loaded_clip.GetData(samples, 0);
			Console.WriteLine($"12 sound saved: {clip.name}, {clip.samples} samples, {clip.channels} channel at {clip.frequency} Hz; "
				+ $"loaded: {loaded_clip.name}, {loaded_clip.samples} samples, {loaded_clip.channels} channel at {loaded_clip.frequency} Hz, data {string.Join(" ", samples)}");

			Texture2D loaded_texture = reader.Read<Texture2D>();
			Console.WriteLine($"13 texture saved: {texture.width}x{texture.height} bytes {string.Join(" ", texture.GetRawTextureData())}, {texture.filterMode} x{texture.anisoLevel} {texture.wrapMode} bias {texture.mipMapBias}; "
				+ $"loaded: {loaded_texture.width}x{loaded_texture.height} bytes {string.Join(" ", loaded_texture.GetRawTextureData())}, {loaded_texture.filterMode} x{loaded_texture.anisoLevel} {loaded_texture.wrapMode} bias {loaded_texture.mipMapBias}");

			GameObject loaded_camp = reader.Read<GameObject>();
			// GetComponents(typeof(Component)) lists every component in the order it was added.
			Console.WriteLine($"14 game object saved with Campfire (9 logs) and Image; loaded: "
				+ $"{string.Join(" ", loaded_camp.GetComponents(typeof(Component)).Select(c => c.GetType().Name))}, {loaded_camp.GetComponent<Campfire>().logs} logs");
		}
	}
}
