/*
 * Round-trips game values through ES2Writer and ES2Reader over an in-memory stream and checks what
 * comes back. The values are plain game state, an audio clip's samples, a texture's bytes and
 * settings, a game object's components, and the error raised for a type with no ES2 type. Most
 * round trips go through save_and_load, which writes and reads with the same generic type, so the
 * writer and reader must agree on that type's layout.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A minimal component whose only state is logs, used to show that a component with an ES2 type
/// survives a game object round trip.
/// </summary>
public class Campfire : MonoBehaviour {
	public int logs;
}

/// <summary>
/// A caller's own ES2 type, found by ES2TypeManager like the project's.
/// </summary>
public class ES2UserType_Campfire : ES2Type {
	public ES2UserType_Campfire() : base(typeof(Campfire)) {}
	/// <summary>
	/// Only logs is written, and the reading overload reads a single int back, so a new field must
	/// be added to both in the same order.
	/// </summary>
	public override void Write(object obj, ES2Writer writer) { writer.Write<int>(((Campfire)obj).logs); }
	/// <summary>
	/// Builds a fresh Campfire and fills it through the two-argument overload, so both read paths
	/// share one layout.
	/// </summary>
	public override object Read(ES2Reader reader) { Campfire c = new Campfire(); Read(reader, c); return c; }
	public override void Read(ES2Reader reader, object c) { ((Campfire)c).logs = reader.Read<int>(); }
}

public class SaveLoadTests {
	static T save_and_load<T>(T value) {
		MemoryStream stream = new MemoryStream();
		new ES2Writer(stream).Write<T>(value);
		// Rewinds the stream so the reader starts at the first written byte rather than at the
		// end.
		stream.Position = 0;
		return new ES2Reader(stream).Read<T>();
	}

	[Fact]
	public void game_state_comes_back_field_by_field() {
		Player player = new Player { hammer_telescope_found = true, match_box_found = true, combined_axe = true, combined_angel = true,
			_drink_health = 0.25f, _eat_health = 0.5f, _total_health = 0.75f };
		player.inventory.items.Add(new Item(ItemType.Stone));
		player.inventory.items.Add(new Item(ItemType.TreasureMap));
		player.player_progress = new PlayerProgress { woods = 1, wood_piles_on_fire = 2, sos_build = 3, boats = 4,
			axe = true, telescope = true, _progress_percent = 5 };
		IslandTimer timer = new IslandTimer { day = 3, time = new GameTime { hour = 18, minute = 45, day = 2 } };
		HeightMap map = new HeightMap { data = new[,] { { 1, 2, 3 }, { 4, 5, 6 } } };
		Vector2i position = new Vector2i(7, -8);

		// Compares member by member, so any field the ES2 type skips shows up as a difference.
		Assert.Equivalent(player, save_and_load(player), true);
		Assert.Equivalent(timer, save_and_load(timer), true);
		// Compares the 2x3 array element by element, so rows and columns must come back in the
		// same order.
		Assert.Equal(map.data, save_and_load(map).data);
		Assert.Equivalent(position, save_and_load(position), true);
	}

	[Fact]
	public void audio_clip_comes_back_with_its_samples() {
		AudioClip clip = AudioClip.Create("waves", 3, 2, 22050, false);
		// Six floats are three samples for each of two channels, interleaved.
		clip.SetData(new[] { 0.1f, -0.1f, 0.2f, -0.2f, 0.3f, -0.3f }, 0);
		AudioClip back = save_and_load(clip);
		Assert.Equal(("waves", 3, 2, 22050), (back.name, back.samples, back.channels, back.frequency));
		float[] data = new float[6];
		back.GetData(data, 0);
		Assert.Equal(new[] { 0.1f, -0.1f, 0.2f, -0.2f, 0.3f, -0.3f }, data);
	}

	[Fact]
	public void texture_comes_back_with_its_bytes_and_settings() {
		Texture2D texture = new Texture2D(2, 1) { filterMode = FilterMode.Point, anisoLevel = 4, wrapMode = TextureWrapMode.Clamp, mipMapBias = -0.5f };
		// Two by one pixels at four bytes each in RGBA32 gives the eight bytes loaded here.
		texture.LoadRawTextureData(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
		Texture2D back = save_and_load(texture);
		Assert.Equal((2, 1, TextureFormat.RGBA32), (back.width, back.height, back.format));
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, back.GetRawTextureData());
		Assert.Equal((FilterMode.Point, 4, TextureWrapMode.Clamp, -0.5f), (back.filterMode, back.anisoLevel, back.wrapMode, back.mipMapBias));
	}

	[Fact]
	public void game_object_gets_back_the_components_that_have_an_es2_type() {
		GameObject camp = new GameObject();
		camp.AddComponent<Image>();
		camp.AddComponent<Campfire>().logs = 6;
		GameObject back = save_and_load(camp);
		// Image has no ES2 type and is dropped, while Campfire, which has one, comes back with
		// logs 6.
		Assert.Null(back.GetComponent<Image>());
		Assert.Equal(6, back.GetComponent<Campfire>().logs);

		MemoryStream stream = new MemoryStream();
		new ES2Writer(stream).Write(camp);
		stream.Position = 0;
		GameObject existing = new GameObject();
		Campfire fire = existing.AddComponent<Campfire>();
		// Reading into an existing object fills its Campfire in place, and the single-component
		// check shows no second Campfire is added.
		new ES2Reader(stream).Read<object>(new ES2_GameObject(), existing);
		Assert.Equal(6, fire.logs);
		Assert.Single(existing.GetComponents(typeof(Campfire)));
	}

	[Fact]
	public void a_type_with_no_es2_type_fails_by_name() {
		// An empty Filter array is enough, since the failure does not need any elements.
		Exception error = Assert.Throws<NotSupportedException>(() => new ES2Writer(new MemoryStream()).Write(new Filter[0]));
		Assert.Contains("Filter", error.Message);
	}
}
