using System;
using System.Collections.Generic;

namespace Assets.Scripts.Model.Vo
{
    /// <summary>
    /// A list of records as JsonUtility reads it: JSON with one field, Items.
    /// </summary>
    [Serializable]
    public class VoList<T>
    {
        public List<T> Items;
    }
}
