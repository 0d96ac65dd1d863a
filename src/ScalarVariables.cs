namespace EvnoMex
{
    /// <summary>
    /// Slots of Registration.FilePath. OpenShapeFile relies on every point shape slot being below
    /// Shp_inP.
    /// </summary>
    public enum ScalarVariables
    {
        Shp_input = 1,
        Shp_in2 = 2,
        Shp_in3 = 3,
        Shp_inP = 4,
        Dfs2_input = 5
    }
}
