using System;
using System.Collections.Generic;
using System.Linq;
using DHI.Mike1D.Generic;

namespace DHI.ResultPresenter.ResultDataService.Interface
{
    /// <summary>
    /// Pairs one chainage with the quantities available there. As a struct it is copied on read, so
    /// changing a field of a list element has no effect on the stored entry.
    /// </summary>
    public struct ChainageEumsPair
    {
        public double Chainage;
        public IList<IQuantity> Qs;

        public ChainageEumsPair(double c, IList<IQuantity> e)
        {
            Chainage = c;
            Qs = e;
        }
    }

    /// <summary>
    /// Maps an element id to its chainage entries, kept in the order they were added. Adding the
    /// same chainage twice produces two entries.
    /// </summary>
    public class ReachGridsMap : Dictionary<string, IList<ChainageEumsPair>>
    {
        /// <summary>
        /// Add a Eum q of a chainage to dictionary
        /// if fid ref is not exisit ˛create this ref value collection add receive value to it,
        /// return count of ref value collection  
        /// </summary>
        /// <param name="fid">id of linkg</param>
        /// <param name="chainage">chainage value</param>
        /// <param name="eums">eums</param>
        /// <returns>count of value relevent the fid</returns>
        public int AddChainageEums(string fid, double chainage, IList<IQuantity> eums)
        {
            // The list is created on first use, so callers never have to add the key themselves.
            var gridChainageEum = GetOrCreate(fid);
            gridChainageEum.Add(new ChainageEumsPair(chainage, eums));
            return gridChainageEum.Count;
        }

        protected IList<ChainageEumsPair> GetOrCreate(string fid)
        {
            if (ContainsKey(fid))
                return this[fid];
            var gridChainages = new List<ChainageEumsPair>();
            Add(fid, gridChainages);
            return gridChainages;
        }
        /// <summary>
        /// Returns null when fid is unknown and an empty list when no chainage carries q. Matching
        /// is done with IndexOf, so it relies on the quantity's Equals.
        /// </summary>
        public IList<double> GetChainages(string fid, IQuantity q)
        {
            if (!this.ContainsKey(fid))
                return null;
            var ret = new List<double>();
            ret.AddRange((from gChainage in this[fid] where gChainage.Qs.IndexOf(q) >= 0 select gChainage.Chainage));
         
            return ret;

        }
    }
}
