namespace EvnoMex
{
    public static class Math2D
    {
        /// <summary>
        /// Spreads n point values over a grid of nRows x nColumns cells. Each cell centre (row0 + j
        /// dRow, column0 + k dColumn) takes the mean of the values weighted by weight / distance
        /// squared, leaving out values equal to noDataIn and points farther than maxDistance. A
        /// cell on a point takes that point's value; a cell with no weight gets noDataOut.
        /// okUnweighted weighs every point by 1 / distance squared alone.
        /// </summary>
        public static float[,] InverseSquaredDistance(float[] values, float[] weights, float[] rowPositions, float[] columnPositions, int n,
            float noDataIn, float maxDistance, bool okUnweighted, int nRows, int nColumns, float row0, float dRow, float column0, float dColumn, float noDataOut)
        {
            float[,] result = new float[nRows, nColumns];
            double maxDistance2 = (double)maxDistance * maxDistance;
            for (int j = 0; j < nRows; j++)
            {
                for (int k = 0; k < nColumns; k++)
                {
                    double row = row0 + j * dRow;
                    double column = column0 + k * dColumn;
                    double sumW = 0, sumWV = 0;
                    bool okOnPoint = false;
                    for (int i = 0; i < n && !okOnPoint; i++)
                    {
                        if (values[i] == noDataIn) continue;
                        double distance2 = (rowPositions[i] - row) * (rowPositions[i] - row) + (columnPositions[i] - column) * (columnPositions[i] - column);
                        if (distance2 > maxDistance2) continue;
                        if (distance2 == 0)
                        {
                            result[j, k] = values[i];
                            okOnPoint = true;
                            continue;
                        }
                        double w = (okUnweighted ? 1 : weights[i]) / distance2;
                        sumW += w;
                        sumWV += w * values[i];
                    }
                    if (!okOnPoint) result[j, k] = sumW > 0 ? (float)(sumWV / sumW) : noDataOut;
                }
            }
            return result;
        }
    }
}
