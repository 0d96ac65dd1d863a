// Stand-in for the quantity of DHI's MIKE Zero SDK: an item type of the units table with its unit.
namespace DHI.Generic.MikeZero
{
    public class EumQuantity
    {
        public readonly int Item;
        public readonly string Unit;

        public EumQuantity(int item, string unit)
        {
            Item = item;
            Unit = unit;
        }
    }
}
