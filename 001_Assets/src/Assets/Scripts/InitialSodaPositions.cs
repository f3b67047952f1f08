/*
 * Describes where soda starts on a level: either a given list of cells with a rise count, or one
 * row of cells built from a column range. The rise count is how many rows the soda must climb from
 * its start row to its end row.
 */
using UnityEngine;

/// <summary>
/// Initial soda positions.
/// </summary>
public class InitialSodaPositions
{
    public GamePosition[] Positions;

    public int SodaStartX = 1;
    public int SodaEndX = -1;

    public int SodaEndY;

    public int SodaStartY = 1;

    public int InitialNumberToRise;

    public InitialSodaPositions(GamePosition[] positions, int initialNumberToRise = 0)
    {
        this.Positions = positions;
        this.InitialNumberToRise = initialNumberToRise;
    }

    public InitialSodaPositions(int levelWidth, int sodaEndY = 0, int sodaStartX = 1, int sodaEndX = -1, int sodaStartY = 1)
    {
        this.SodaEndY = sodaEndY;
        this.SodaStartX = sodaStartX;
        this.SodaEndX = sodaEndX;
        this.SodaStartY = sodaStartY;

        if (sodaEndX == -1)
        {
            sodaEndX = levelWidth;
        }

        // If sodaEndX is -1 the range runs to levelWidth, so width 9 and start 1 give 9 cells for
        // columns 1 to 9. The SodaEndX field still holds -1, because only the local variable is
        // replaced.
        this.Positions = new GamePosition[sodaEndX-sodaStartX+1];
        int i = 0;
        int startY = 0;
        // Row 0 is used unless both sodaStartY and sodaEndY are positive.
        if (sodaEndY > 0 && sodaStartY > 0)
            startY = sodaStartY;
        
        for (int x = sodaStartX; x <= sodaEndX; x++)
        {
            this.Positions[i++] = new GamePosition(x, startY);
        }

        // With start 1 and end 4 the rise is 3. If the start is above the end, InitialNumberToRise
        // keeps its default of 0.
        if (sodaStartY == sodaEndY)
            this.InitialNumberToRise = 0;
        else if (sodaEndY > sodaStartY)
        {
            this.InitialNumberToRise = sodaEndY - sodaStartY;
        }
    }
}
