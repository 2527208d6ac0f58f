/*
 * Blurs an integer grid with a seven-tap Gaussian kernel applied in two passes. Each cell is first
 * smoothed along the first index into a temporary grid, and that grid is then smoothed along the
 * second index, rounding to int after each pass. Taps that fall outside the grid sample the centre
 * cell instead, so the weight at the edges folds back onto that cell.
 */
using UnityEngine;

public class GaussianFilter : Filter {


    /// <summary>
    /// Each row is an offset and its weight. The weights add to 1.001, so a flat grid of 10s still
    /// rounds to 10.
    /// </summary>
    private float[,] filter_kernel = {{-3, 0.006f},{-2, 0.061f},
                                        { -1, 0.242f},{ 0.0000f, 0.383f},{1, 0.242f}, {2, 0.061f},{3, 0.006f}};

    public GaussianFilter() {
    }

    public override int[,] filter(int[,] map) {
        int[,] filtered_x = new int[map.GetLength(0),map.GetLength(1)];
        int[,] filtered_xy = new int[map.GetLength(0), map.GetLength(1)];
        for (int x = 0; x < map.GetLength(0); x++) {
            for (int y = 0; y < map.GetLength(1); y++) {
                filtered_x[x, y] = compute_filtered_x_value(map, x, y);
            }
        }
        for (int y = 0; y < map.GetLength(1); y++) {
            for (int x = 0; x < map.GetLength(0); x++) {
                filtered_xy[x, y] = compute_filtered_y_value(filtered_x, x, y);
            }
        }

        return filtered_xy;
    }

    private int compute_filtered_x_value(int[,] array, int x, int y) {
        float value = 0;
        for (int i = 0; i < filter_kernel.GetLength(0); i++) {
            float z_pos = 0;
            // At x=0 the offsets -3, -2 and -1 are out of bounds, so 0.309 of the weight lands on
            // array[0, y] on top of its own 0.383.
            if (filter_out_of_bounds(x, array.GetLength(0), filter_kernel[i, 0])) {
                z_pos = 0;
            } else {
                z_pos = filter_kernel[i, 0];
            }
            value += filter_kernel[i, 1] * (array[x + Mathf.RoundToInt(z_pos), y]);
        }

        return Mathf.RoundToInt(value);
    }

    private int compute_filtered_y_value(int[,] array, int x, int y) {
        float value = 0;
        for (int i = 0; i < filter_kernel.GetLength(0); i++) {
            float z_pos = 0;
            if (filter_out_of_bounds(y, array.GetLength(1), filter_kernel[i, 0])) {
                z_pos = 0;
            } else {
                z_pos = filter_kernel[i, 0];
            }
            value += filter_kernel[i, 1] * (array[x , y + Mathf.RoundToInt(z_pos)]);
        }
        return Mathf.RoundToInt(value);
    }

    private bool filter_out_of_bounds(int z, int size_z, float offset) {
        if ((z + offset) >= size_z || (z + offset) < 0) {
            return true;
        }
        return false;
    }
}
