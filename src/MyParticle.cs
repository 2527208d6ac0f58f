/*
 * Simulates dropping a particle onto an integer height map: an empty cell takes the unit,
 * otherwise it moves to a random strictly lower cell within a square radius, or stays when none is
 * lower.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyParticle
{
	int stability_radius = 1;

	public MyParticle (int sradius)
	{
		stability_radius = sradius;
	}

	public void drop (int[,] height_map, int x, int y)
	{
		if (height_map [x, y] == 0) {
			height_map [x, y] += 1;
		} else {
			agitate (height_map, x, y);
		}
	}

	private void agitate (int[,] height_map, int x, int y)
	{
		List<List<int>> lower_neighbours = new List<List<int>> ();
		// Scans a square of side 2r+1, e.g. 9 cells for radius 1; the drop cell never qualifies
		// because it isn't lower than itself.
		for (int i = x - stability_radius; i <= x + stability_radius; i++) {
			for (int j = y - stability_radius; j <= y + stability_radius; j++) {
				check_and_add_neighbour (height_map, i, j, x, y, lower_neighbours);
			}
		}

		if (lower_neighbours.Count == 0) {
			height_map [x, y] += 1;
		} else {
			int rand = UnityEngine.Random.Range(0,lower_neighbours.Count);
			List<int> new_drop_pos = lower_neighbours[rand];
			height_map [new_drop_pos[0], new_drop_pos[1]] += 1;
		}
	}

	private void check_and_add_neighbour (int[,] height_map, int x, int y, int dropx, int dropy, List<List<int>> lower_neighbours)
	{
		// Out-of-map cells are skipped.
		if (x < height_map.GetLength (0) && y < height_map.GetLength (1) && dropx < height_map.GetLength (0) && dropy < height_map.GetLength (1) && 
			x > -1 && y > -1 && dropx > -1 && dropy > -1 && height_map [x, y] < height_map [dropx, dropy]) {
				
				lower_neighbours.Add (new List<int>{ x, y });
		} 
	}


}
