using System;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.EUM;

namespace EvnoMex
{
    /// <summary>
    /// Units data: the item types of MIKE Zero with their descriptions and default units.
    /// </summary>
    public class EUM_2012r
    {
        public bool okRead;
        private readonly EumItemType[] _itemTypes;

        public EUM_2012r()
        {
            _itemTypes = EumItemTypes.Table;
            okRead = _itemTypes.Length > 0;
        }

        /// <summary>
        /// The quantity of the item type with this description, case ignored, in its default unit;
        /// null when there is none.
        /// </summary>
        public EumQuantity GetQuantityFromDescription(string description)
        {
            foreach (EumItemType itemType in _itemTypes)
            {
                if (itemType.Description.Equals(description, StringComparison.OrdinalIgnoreCase)) return new EumQuantity(itemType.Id, itemType.DefaultUnit);
            }
            return null;
        }
    }
}
