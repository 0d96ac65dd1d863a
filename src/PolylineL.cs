using System;
using System.Collections.Generic;
using DotSpatial.Topology;

namespace EvnoMex
{
    /// <summary>
    /// A polyline: its vertices P, nP of them.
    /// </summary>
    public class PolylineL
    {
        public Coordinate[] P;
        public int nP;
        public int ID;

        public PolylineL(float[] x, float[] y, int id)
        {
            nP = x.Length;
            P = new Coordinate[nP];
            for (int i = 0; i < nP; i++)
            {
                P[i] = new Coordinate(x[i], y[i]);
            }
            ID = id;
        }

        private PolylineL(List<Coordinate> points, int id)
        {
            P = points.ToArray();
            nP = P.Length;
            ID = id;
        }

        /// <summary>
        /// Drops each vertex closer than minDistance to the last one kept.
        /// </summary>
        public void CleanPoints(float minDistance)
        {
            List<Coordinate> kept = new List<Coordinate>();
            foreach (Coordinate p in P)
            {
                if (kept.Count == 0 || Distance(kept[kept.Count - 1], p) >= minDistance) kept.Add(p);
            }
            P = kept.ToArray();
            nP = P.Length;
        }

        /// <summary>
        /// A new polyline with points inserted evenly along each segment, so that no step is longer
        /// than maxStep, cleaned of vertices closer than minDistance.
        /// </summary>
        public PolylineL ForceMaxDistance(float maxStep, float minDistance)
        {
            List<Coordinate> points = new List<Coordinate>();
            for (int i = 0; i < nP; i++)
            {
                if (i > 0)
                {
                    int nStep = (int)Math.Ceiling(Distance(P[i - 1], P[i]) / maxStep);
                    for (int s = 1; s < nStep; s++)
                    {
                        double f = (double)s / nStep;
                        points.Add(new Coordinate(P[i - 1].X + f * (P[i].X - P[i - 1].X), P[i - 1].Y + f * (P[i].Y - P[i - 1].Y)));
                    }
                }
                points.Add(new Coordinate(P[i].X, P[i].Y));
            }
            PolylineL refined = new PolylineL(points, ID);
            refined.CleanPoints(minDistance);
            return refined;
        }

        private static double Distance(Coordinate a, Coordinate b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
        }
    }
}
