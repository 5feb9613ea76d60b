using System.Collections.Generic;

namespace Calrinix.Utils
{
    /// <summary>
    /// Combination of Dictionary(TKey,TValue) with List and KeyValuePair aims to provide a multivalue dictionary.
    /// TValue1, TValue2 aim to provide multi values for one key
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue1"></typeparam>
    /// <typeparam name="TValue2"></typeparam>
    public class MultiValueDictionary<TKey, TValue1, TValue2> : Dictionary<TKey, MultiValueObject<TValue1, TValue2>>
    {
        /// <summary>
        /// Values added through Add(key, value1, value2) are kept in this inner dictionary, not in
        /// the base Dictionary. Count, indexers and enumeration of the base class do not see them.
        /// </summary>
        private Dictionary<TKey, MultiValueObject<TValue1, TValue2>> _dictionary;

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiValueDictionary()
        {
            _dictionary = new Dictionary<TKey, MultiValueObject<TValue1, TValue2>>();
        }

        /// <summary>
        /// add function of MultiValueDictionary 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        public void Add(TKey key, TValue1 value1, TValue2 value2)
        {
            // A duplicate key throws ArgumentException, as Dictionary.Add does.
            _dictionary.Add(key, new MultiValueObject<TValue1, TValue2>(value1, value2));
        }

        /// <summary>
        /// Inner Dictionary property returns private _dictionary.
        /// This property is used for iterating.
        /// </summary>
        public Dictionary<TKey, MultiValueObject<TValue1, TValue2>> InnerDictionary
        {
            get
            {
                // Callers should iterate over this to see entries added with the three-argument
                // Add.
                return _dictionary;
            }
        }

        /// <summary>
        /// Get function of MultiValueDictionary
        /// </summary>
        /// <param name="key"></param>
        public MultiValueObject<TValue1, TValue2> Get(TKey key)
        {
            // A missing key throws KeyNotFoundException.
            return _dictionary[key];
        }
    }
}
