// Stand-in for the units table of DHI's MIKE Zero SDK: a short table of item types, each with its
// description and default unit.
namespace DHI.Generic.MikeZero.EUM
{
    public class EumItemType
    {
        public readonly int Id;
        public readonly string Description;
        public readonly string DefaultUnit;

        public EumItemType(int id, string description, string defaultUnit)
        {
            Id = id;
            Description = description;
            DefaultUnit = defaultUnit;
        }
    }

    public static class EumItemTypes
    {
        public static readonly EumItemType[] Table =
        {
            new EumItemType(0, "Undefined", "-"),
            new EumItemType(1, "Fraction", "()"),
            new EumItemType(2, "Hydraulic conductivity", "m/s"),
            new EumItemType(3, "Leakage coefficient", "1/s"),
            new EumItemType(4, "Specific yield", "()"),
            new EumItemType(5, "Storage coefficient", "1/m"),
            new EumItemType(6, "Elevation", "m")
        };
    }
}
