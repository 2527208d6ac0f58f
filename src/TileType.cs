/*
 * Tile kinds; the tests map identifiers 0–14, 15–29 and 30–44 to the first three kinds, and 45, 46
 * and 47 to Water, Sand and Mud.
 */
namespace Raccoon_Tornerex.Assets.Scripts.enums {
	public enum TileType {
		NormalGrass, FloodedGrass, Mask, Water, Sand, Mud
	}
}
