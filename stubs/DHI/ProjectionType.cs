// Stand-in for the projection type of DHI's MIKE Zero SDK: a grid without a projection string is
// Undefined.
namespace DHI.Generic.MikeZero.DFS
{
    public enum ProjectionType
    {
        Undefined,
        Projection
    }
}
