/*
 * Encodes tile kinds as integer identifiers and builds sprite name suffixes for river tiles.
 * Identifiers fall in bands: 0–14 plain grass, 15–29 flooded grass and 30–44 mask, followed by the
 * single codes 45, 46 and 47 for water, sand and mud. The neighbour helpers turn three differences
 * (right, down-right and down, each from -1 to 1) into a shape index from 0 to 14 and add the
 * band's base.
 */
using Raccoon_Tornerex.Assets.Scripts.enums;
using UnityEngine;
using Random = System.Random;

public static class ImageMapper{

	public static int flooded_adder = 15;
	private static int path_mask_adder = 30;

	public static int water_identifier = 45;
	public static int sand_identifier = 46;
	public static int mud_identifier = 47;
	/// <summary>
	/// Any id outside 0–47, including negative ones, is treated as water.
	/// </summary>
	public static TileType get_type_for_identifier(int id) {
		if (id >= 0 && id < flooded_adder) {
			return TileType.NormalGrass;
		} else if (id >= flooded_adder && id < path_mask_adder) {
			return TileType.FloodedGrass;
		} else if (id >= path_mask_adder && id < water_identifier) {
			return TileType.Mask;
		} else if (id == water_identifier) {
			return TileType.Water;
		} else if (id == sand_identifier) {
			return TileType.Sand;
		} else if (id == mud_identifier) {
			return TileType.Mud;
		}
		return TileType.Water;
	}

	public static int mask_for_normal_id(int id) {
		// Water, sand and mud all map to the mask with shape 0, which is 30. Other ids are shifted
		// by 30, so grass shape 4 becomes 34.
		if (id == water_identifier || id == sand_identifier || id == mud_identifier) {
			return path_mask_adder;
		}
		return id + path_mask_adder;
	}
	/// <summary>
	/// If any difference is out of range, the -1 result gives 15 - 1 = 14, which lies in the plain
	/// grass band.
	/// </summary>
	public static int flooded_grass_for_Neighbours(int right, int down_right, int down) {
		return get_adder_for_neighbours(right, down_right, down) + flooded_adder;
	}

	public static int path_mask_for_Neighbours(int right, int down_right, int down) {
		return get_adder_for_neighbours(right, down_right, down) + path_mask_adder;
	}

	public static int normal_grass_for_Neighbours(int right, int down_right, int down) {
		return get_adder_for_neighbours(right, down_right, down);
	}

    /// <summary>
    /// prev, current and next are expected to be neighbouring cells, so each direction is a unit
    /// step on one axis. On flat ground the suffix depends on the entry and exit directions. Slopes
    /// 3 and 4 need both steps to go the same way along the crossing axis, and rises 1 and 5 ignore
    /// direction. Anything else, such as a reversal, returns null.
    /// </summary>
    public static string get_river_suffix_for_triple(Vector2i prev, Vector2i current, Vector2i next, int right, int down_right, int down) {
        Vector2i prev_direction = current - prev;
        Vector2i next_direction = next - current;
        
        if (right == 0 && down_right == 0 && down == 0) {
            if(prev_direction.x == -1) {
                if (next_direction.x == -1) {
                    return "0_1U";
                }
                if (next_direction.y == -1) {
                    return "0_5U";
                }
                if (next_direction.y == 1) {
                    return "0_3R";
                }
            } else if(prev_direction.x == 1) {
                if (next_direction.x == 1) {
                    return "0_1D";
                }
                if (next_direction.y == -1) {
                    return "0_4L";
                }
                if (next_direction.y == 1) {
                    return "0_6D";
                }
            } else if (prev_direction.y == -1) { 
                if (next_direction.y == -1) {
                    return "0_2U";
                }
                if (next_direction.x == -1) {
                    return "0_6U";
                }
                if (next_direction.x == 1) {
                    return "0_3L";
                }
            } else if (prev_direction.y == 1) {
                if (next_direction.y == 1) {
                    return "0_2D";
                }
                if (next_direction.x == -1) {
                    return "0_4R";
                }
                if (next_direction.x == 1) {
                    return "0_5D";
                }
            }
        }
        if (right == 0 && down_right == -1 && down == -1) {
            // A sum of -2 means both steps moved -1 in x. A turn sums to -1 or 0 and falls
            // through.
            if (prev_direction.x + next_direction.x == -2) {
                return "3U";
            } 
            if (prev_direction.x + next_direction.x == 2) {
                return "3D";
            }
        }
        if (right == -1 && down_right == -1 && down == 0) {
            if (prev_direction.y + next_direction.y == -2) {
                return "4U";
            }
            if (prev_direction.y + next_direction.y == 2) {
                return "4D";
            }
        }
        if (right == 0 && down_right == 1 && down == 1) {
            return  "1";
        }
        if (right == 1 && down_right == 1 && down == 0) {
            return "5";
        }
        return null;
    }

    /// <summary>
    /// The x difference is checked first. Any step that is not -1 or 1 in x and not +1 in y,
    /// including no movement at all, gives the L suffix.
    /// </summary>
    public static string river_starting_suffex(Vector2i prev, Vector2i current) {
        int x_dif = current.x - prev.x;
        int y_dif = current.y - prev.y;
        if (x_dif == -1) {
            return "START_U";
        }
        if (x_dif == 1) {
            return "START_D";
        }
        if (y_dif == 1) {
            return "START_R";
        }
        return "START_L";
    }

    /// <summary>
    /// Uses the same direction test as the starting suffix, so the first and last steps of a path
    /// get matching letters.
    /// </summary>
    public static string river_end_suffex(Vector2i prev, Vector2i current) {
        int x_dif = current.x - prev.x;
        int y_dif = current.y - prev.y;
        if (x_dif == -1) {
            return "END_U";
        }
        if (x_dif == 1) {
            return "END_D";
        }
        if (y_dif == 1) {
            return "END_R";
        }
        return "END_L";
    }

    private static int get_adder_for_neighbours(int right, int down_right, int down) {
		// Returns -1 when any difference leaves -1..1, for example right = 2. Within that range,
		// 15 of the 27 combinations have their own index. The other 12, such as right 1 with down
		// -1, fall back to 0, the same as flat ground.
		if (right > 1 || right < -1 || down_right > 1 || down_right < -1 || down < -1 || down > 1) {
			return -1;
		}
		if (right == 0 && down_right == 0 && down == 0) {
			return 0;
		}
		if (right == 0 && down_right == 1 && down == 1) {
			return 1;
		}
		if (right == 1 && down_right == 1 && down == 0) {
			return 2;
		}
		if (right == 0 && down_right == -1 && down == -1) {
			return 3;
		}
		if (right == -1 && down_right == -1 && down == 0) {
			return 4;
		}
		if (right == 0 && down_right == 0 && down == 1) {
			return 5;
		}
		if (right == 0 && down_right == 1 && down == 0) {
			return 6;
		}
		if (right == 1 && down_right == 0 && down == 0) {
			return 7;
		}
		if (right == -1 && down_right == -1 && down == -1) {
			return 8;
		}
		if (right == 0 && down_right == -1 && down == 0) {
			return 9;
		}
		if (right == -1 && down_right == 0 && down == 0) {
			return 10;
		}
		if (right == 1 && down_right == 1 && down == 1) {
			return 11;
		}
		if (right == 0 && down_right == 0 && down == -1) {
			return 12;
		}
		if (right == 1 && down_right == 0 && down == 1) {
			return 13;
		}
		if (right == -1 && down_right == 0 && down == -1) {
			return 14;
		}
		return 0;
	}
}
