/*
 * xUnit checks of the helper code: item combining, the tree item list, particle drops, the
 * Gaussian blur, tile and river sprite lookups, screen rects, remapping and touch scaling. Each
 * test builds its own inputs and compares them with fixed expected values. The touch test writes
 * the static Time.deltaTime and leaves it changed after it ends.
 */
using System.Collections.Generic;
using Raccoon_Tornerex.Assets.Scripts.enums;
using UnityEngine;
using Xunit;

public class HelperTests {
	/// <summary>
	/// A combination that gives null comes back as a null ItemType, so Assert.Null can check it.
	/// </summary>
	static ItemType? combine(ItemType a, ItemType b, Inventory inventory) {
		return ItemCombiner.combine_items(new Item(a), new Item(b), inventory)?.item_type;
	}

	[Fact]
	public void items_combine_in_either_order() {
		Inventory inventory = new Inventory();
		Assert.Equal(ItemType.SlingShot, combine(ItemType.Liana, ItemType.Stone, inventory));
		// Swapping the two items gives the same result.
		Assert.Equal(ItemType.SlingShot, combine(ItemType.Stone, ItemType.Liana, inventory));
		Assert.Equal(ItemType.Angel, combine(ItemType.Branch, ItemType.Liana, inventory));
	}

	[Fact]
	public void stone_and_branch_make_an_axe_only_while_none_is_held() {
		Inventory inventory = new Inventory();
		inventory.items.Add(new Item(ItemType.Stone));
		// No Axe is held yet, so Branch + Stone gives an Axe even though a Stone is held.
		Assert.Equal(ItemType.Axe, combine(ItemType.Branch, ItemType.Stone, inventory));
		inventory.items.Add(new Item(ItemType.Axe));
		// Once an Axe is held, the same pair gives Egge, in either order.
		Assert.Equal(ItemType.Egge, combine(ItemType.Stone, ItemType.Branch, inventory));
		Assert.Null(combine(ItemType.Leaf, ItemType.Stone, inventory));
	}

	[Fact]
	public void tree_item_types_are_a_new_list_each_call() {
		List<ItemType> types = ItemTypeUtils.get_treeitem_types();
		Assert.Equal(new[] { ItemType.Leaf, ItemType.Liana, ItemType.Branch }, types);
		// NotSame checks reference identity, so changing the returned list cannot change what
		// later calls return.
		Assert.NotSame(types, ItemTypeUtils.get_treeitem_types());
	}

	[Fact]
	public void particle_stays_or_rolls_to_a_lower_cell_within_its_radius() {
		int[,] map = { { 2, 2, 2, 0 } };
		// With radius 1, (0,1) sees only neighbours of height 2, none lower, so the particle stays
		// there and 2 becomes 3.
		new MyParticle(1).drop(map, 0, 1);
		Assert.Equal(new[,] { { 2, 3, 2, 0 } }, map);
		// The grid is rebuilt because drop changed it in place.
		map = new[,] { { 2, 2, 2, 0 } };
		// With radius 2 the particle reaches the 0 at (0,3) and lands there, leaving (0,1) at 2.
		new MyParticle(2).drop(map, 0, 1);
		Assert.Equal(new[,] { { 2, 2, 2, 1 } }, map);
		int[,] empty = { { 0 } };
		// A lone cell has no neighbours, so the particle stays and 0 becomes 1.
		new MyParticle(1).drop(empty, 0, 0);
		Assert.Equal(1, empty[0, 0]);
	}

	[Fact]
	public void gaussian_filter_blurs_a_peak_in_both_directions() {
		// A 7 × 7 grid keeps the blurred peak clear of the edges.
		int[,] map = new int[7, 7];
		map[3, 3] = 1000;
		Filter filter = new GaussianFilter();
		int[,] blurred = filter.filter(map);
		Assert.Equal(147, blurred[3, 3]);
		// One step along either axis gives 93. The diagonal's 59 is 93 × 93 / 147 ≈ 58.8 rounded,
		// as a blur applied in both directions gives.
		Assert.Equal(93, blurred[3, 2]);
		Assert.Equal(93, blurred[4, 3]);
		Assert.Equal(59, blurred[2, 2]);
		// The input is left unchanged, so filter returns a new grid.
		Assert.Equal(1000, map[3, 3]);
	}

	[Fact]
	public void gaussian_filter_reads_the_centre_past_an_edge() {
		// With 100 on the edge row of a one-column grid, the test expects 70, 24 and 6 down the
		// column.
		Assert.Equal(new[,] { { 70 }, { 24 }, { 6 } }, new GaussianFilter().filter(new[,] { { 100 }, { 0 }, { 0 } }));
	}

	[Fact]
	public void tile_identifiers_follow_the_neighbour_shape() {
		Assert.Equal(TileType.FloodedGrass, ImageMapper.get_type_for_identifier(18));
		Assert.Equal(3, ImageMapper.normal_grass_for_Neighbours(0, -1, -1));
		Assert.Equal(18, ImageMapper.flooded_grass_for_Neighbours(0, -1, -1));
		Assert.Equal(33, ImageMapper.path_mask_for_Neighbours(0, -1, -1));
		Assert.Equal(35, ImageMapper.mask_for_normal_id(5));
		Assert.Equal(30, ImageMapper.mask_for_normal_id(46));
	}

	[Fact]
	public void tile_bands_and_the_steep_shape() {
		// The pairs 14/15, 29/30 and 44/45 sit on band boundaries; 48 and -1, outside every band,
		// give Water.
		int[] ids = { 0, 14, 15, 29, 30, 44, 45, 46, 47, 48, -1 };
		TileType[] types = { TileType.NormalGrass, TileType.NormalGrass, TileType.FloodedGrass, TileType.FloodedGrass, TileType.Mask,
			TileType.Mask, TileType.Water, TileType.Sand, TileType.Mud, TileType.Water, TileType.Water };
		Assert.Equal(types, System.Array.ConvertAll(ids, ImageMapper.get_type_for_identifier));
		// The steep shape (2,0,0) gets -1, meaning no grass sprite.
		Assert.Equal(-1, ImageMapper.normal_grass_for_Neighbours(2, 0, 0));
		Assert.Equal(29, ImageMapper.path_mask_for_Neighbours(0, 0, -2));
		Assert.Equal(15, ImageMapper.flooded_grass_for_Neighbours(1, 0, -1));
	}

	/// <summary>
	/// Arguments are the previous, current and next points, then the right, down-right and down
	/// neighbour heights.
	/// </summary>
	static string river(int px, int py, int cx, int cy, int nx, int ny, int right, int down_right, int down) {
		return ImageMapper.get_river_suffix_for_triple(new Vector2i(px, py), new Vector2i(cx, cy), new Vector2i(nx, ny), right, down_right, down);
	}

	[Fact]
	public void river_sprites_follow_the_path() {
		// The west-running triple ending at (0,0) gives 0_1U; the step down then right in the next
		// line gives 0_5D.
		Assert.Equal("0_1U", river(2, 0, 1, 0, 0, 0, 0, 0, 0));
		Assert.Equal("0_5D", river(0, 0, 0, 1, 1, 1, 0, 0, 0));
		Assert.Equal("START_R", ImageMapper.river_starting_suffex(new Vector2i(0, 0), new Vector2i(0, 1)));
		Assert.Equal("END_D", ImageMapper.river_end_suffex(new Vector2i(0, 0), new Vector2i(1, 0)));
	}

	[Fact]
	public void river_slopes_take_straight_runs_only() {
		// A straight run with the falling shape (0,-1,-1) gives 3D, but the same shape where the
		// path turns gives null.
		Assert.Equal("3D", river(0, 0, 1, 0, 2, 0, 0, -1, -1));
		Assert.Null(river(0, 0, 1, 0, 1, 1, 0, -1, -1));
		Assert.Equal("4U", river(0, 2, 0, 1, 0, 0, -1, -1, 0));
		// Rising shapes where the path turns give suffixes without a direction letter: 1 for
		// (0,1,1) and 5 for (1,1,0).
		Assert.Equal("1", river(0, 0, 1, 0, 1, 1, 0, 1, 1));
		Assert.Equal("5", river(0, 0, 1, 0, 1, 1, 1, 1, 0));
		// A straight run with the shape (1,0,0) gives null.
		Assert.Null(river(0, 0, 1, 0, 2, 0, 1, 0, 0));
	}

	[Fact]
	public void screen_rect_bounds_the_corners() {
		RectTransform rect = new GameObject().AddComponent<RectTransform>();
		rect.position = new Vector3(10, 20, 0);
		rect.sizeDelta = new Vector2(30, 40);
		Rect screen = rect.GetScreenRect(null);
		// The corners from position (10,20) and size (30,40) become a rect with the same four
		// numbers.
		Assert.Equal(new Rect(10, 20, 30, 40), screen);
	}

	[Fact]
	public void remap_moves_a_value_to_the_new_range() {
		// 1 on 0..3 maps to 3.3333 on 0..10, compared to 4 decimals; the int overload gives 3.
		Assert.Equal(3.3333f, 1f.Remap(0, 3, 0, 10), 4);
		Assert.Equal(3, 1.Remap(0, 3, 0, 10));
	}

	[Fact]
	public void touch_delta_is_scaled_to_the_frame() {
		Touch touch = new Touch { deltaPosition = new Vector2(10, 4), deltaTime = 0.04f };
		Time.deltaTime = 0.02f;
		// A touch of (10,4) over 0.04 s in a 0.02 s frame is halved to (5,2).
		Assert.Equal(new Vector2(5, 2), touch.FixedTouchDelta());
		touch.deltaTime = 0;
		// When either time is 0 the delta comes back unchanged, so there is no division by zero.
		Assert.Equal(new Vector2(10, 4), touch.FixedTouchDelta());
		Time.deltaTime = 0;
		Assert.Equal(new Vector2(10, 4), touch.FixedTouchDelta());
		touch.deltaTime = 0.04f;
		Assert.Equal(new Vector2(10, 4), touch.FixedTouchDelta());
	}
}
