/*
 * Holds one statistic of one quantity over network elements, as one value per element id and one
 * value per element chainage, and averages these over requested ids or chainages. Chainage lookups
 * use either exact keys or a tolerance derived once from the spacing of stored chainages.
 * Extension helpers map layer modes to statistic types and captions, and compare or group element
 * types by their bit pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DHI.Generic.MikeZero;
using DHI.Mike1D.Generic;
using DHI.Services;

namespace DHI.ResultPresenter.ResultDataService.Interface
{
    #region IStatisticData Interface Definition

    public class StatisticData
    {
        public NetElementType NetType;

        public DataItem DataItems { get; set; }

        public IQuantity Q;

        public StatisticType StatType;

        public double GlobalValue;

        public IDictionary<string, double> IndividualValue;

        /// <summary>
        /// Element id to chainage to value; keys may be NaN, which the tolerance scan skips and
        /// GetStatisticValueWithT matches only against a NaN request.
        /// </summary>
        public IDictionary<string, IDictionary<double, double>> IndividualGridValue;
        
        /// <summary>
        /// Gets or sets precision for chaiange comparison
        /// </summary>
        protected double ChainageValueTolerance
        {
            get
            {
                // Computed once and cached, so later additions to IndividualGridValue do not
                // change it.
                if (!double.IsNaN(_chainageTolerance))
                    return _chainageTolerance;

                _chainageTolerance = 0.0000000001;
                if (!NetType.HasSameDimension(NetElementType.Link)) //only check data from Link, Node or Link-Pmp
                    return _chainageTolerance;

                // Scans chainages in enumeration order, carrying idx across elements, until two
                // neighbours differ; equal neighbours reset idx to 1 so the next chainage replaces
                // the second slot, and with fewer than two distinct chainages the tolerance stays
                // 1e-10.
                var diffP = new double[2];
                int idx = 0;
                foreach (var g in IndividualGridValue)
                {
                    foreach (var c in g.Value.Keys.Where(c => !Double.IsNaN(c)))
                    {
                        diffP[idx++] = c;
                        if (idx <= 1) continue;
                        if (!diffP[0].Equals(diffP[1]))
                        {
                            // The gap is divided by 2^24, so chainages 0 and 100 give about
                            // 5.96e-6.
                            _chainageTolerance = Math.Abs(diffP[0] - diffP[1]) / (1 << 24); //降低精度
                            break;
                        }

                        idx = 1;
                    }

                    if (idx > 1)
                        break;
                }
                return _chainageTolerance;
            }
        }
        private double _chainageTolerance = double.NaN;

        #region Constructor

        public StatisticData(NetElementType netType, IQuantity q, StatisticType statType)
        {
            this.DataItems = DataItem.None;
            NetType = netType;
            Q = q;
            StatType = statType;
            IndividualValue = new Dictionary<string, double>();
            IndividualGridValue = new Dictionary<string, IDictionary<double, double>>();
        }

        #endregion

        #region Public's Interface
     
        /// <summary>
        /// Plain mean over the ids that have a value: a=2, b=4 and a missing c give 3; a repeated
        /// id counts twice, and no hit gives null.
        /// </summary>
        public double? GetStatisticValue(IList<string> fIDs)
        {
            double ret = 0.0;
            int n = 0;
            foreach (var v in fIDs.Where(f => IndividualValue.ContainsKey(f)))
            {
                ret += IndividualValue[v];
                n++;
            }
          
            if (n > 0)
                return ret / n;

            return null;
        }

        /// <summary>
        /// Each requested chainage adds at most one value, from the first key matching it: NaN
        /// matches only NaN, other values match within ChainageValueTolerance; null when nothing
        /// matches.
        /// </summary>
        public double? GetStatisticValueWithT(string fid, IList<double> chainages)
        {
            double ret = 0;
            int n = 0;
            if (IndividualGridValue.ContainsKey(fid))
            {
                var gValue = IndividualGridValue[fid];
                foreach (var cc in chainages)
                {
                    foreach (var gc in gValue.Keys)
                    {
                        if (!(double.IsNaN(cc) && double.IsNaN(gc)) &&
                            (double.IsNaN(cc) || !(Math.Abs(gc - cc) < this.ChainageValueTolerance))) continue;
                        ret += gValue[gc];
                        n++;
                        break;
                    }
                }

                if (n > 0)
                    return ret / n;
            }

            return null;
        }

        /// <summary>
        /// Same mean, but keys must equal the requested chainages exactly, so values off by
        /// rounding are skipped.
        /// </summary>
        public double? GetStatisticValue(string fid, IList<double> chainages)
        {
          double ret = 0;
            int n = 0;
            if (IndividualGridValue.ContainsKey(fid))
            {
                var gValue = IndividualGridValue[fid];
                foreach (var c in chainages.Where(c => gValue.ContainsKey(c)))
                {
                    ret += gValue[c];
                    n++;
                }
                if (n > 0)
                    return ret / n;
            }

            return null;
        }

        

        public double GetIndividualStat(StatisticType sType)
        {
            // Uses only the per-chainage values of all elements; with none stored, Max, Min and
            // Average throw InvalidOperationException while Sum gives 0.
            var values = IndividualGridValue.Values.SelectMany(v=>v.Values);
            switch (sType)
            {
                case StatisticType.Max: return values.Max();
                case StatisticType.Min:
                    return values.Min();
                case StatisticType.Average:
                    return values.Average();
                case StatisticType.Sum:
                    return values.Sum();
                default:
                    throw new InvalidOperationException();
            }
        }

        #endregion

        #region public enum

     
        /// <summary>
        /// Flags, so Global | Individual gives 3 to mark both kinds of data.
        /// </summary>
        [Flags]
        public enum DataItem
        {
            None = 0,
            Global = 0x1,
            Individual = 0x2
        }

        #endregion
    }

    #endregion

    public static class StatisticTypeEx
    {
        public static StatisticType GetStatisticType(this LayerDataMode lMode)
        {
            // The cast keeps the underlying number, so each mode maps to the statistic type with
            // the same value.
            return (StatisticType)lMode;
        }

        public static string GetStatisticAppedix(this LayerDataMode lMode)
        {
            // Any other mode gives its name in parentheses, such as "(Max)" for a mode named Max.
            if (lMode == LayerDataMode.Dynamic)
                return string.Empty;
            return string.Format("({0})", lMode);
        }

    }

    public static class NetElementTypeEx
    {
        public static bool HasSameDimension(this NetElementType t, int d)
        {
            // Only the bits of d under 0xF0 are tested: with d = 0x21 the mask is 0x20, so t =
            // 0x23 matches and t = 0x13 does not.
            return ((int)t & (d & 0xF0)) != 0;
        }

        public static bool HasSameDimension(this NetElementType t1, NetElementType t2)
        {
            return HasSameDimension(t1, (int)t2);
        }

        public static NetElementGroup GetNetGroup(this NetElementType t)
        {
            // Structure is the fallback for every type not listed below.
            NetElementGroup ng = NetElementGroup.Structure;
            switch (t)
            {
                case NetElementType.Undefined:
                    ng = NetElementGroup.System;
                    break;
                case NetElementType.Node:
                    ng = NetElementGroup.Node;
                    break;
                case NetElementType.Link:
                    ng = NetElementGroup.Link;
                    break;
                case NetElementType.Catchment:
                    ng = NetElementGroup.Catchment;
                    break;
            }
            return ng;
        }
    }

    
}
