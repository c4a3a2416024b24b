/*
 * Identifies a time series by data-source id, element id and item set, and encodes it as strings:
 * a full id joining file path, file type, repository id and target unit between fixed markers,
 * plus feature and grid-level element ids. Static methods cut those parts back out with regexes
 * and fixed marker lengths, so encoding and parsing must keep identical markers. Each constructor
 * sets FileType, which picks the repository id format.
 */
using System.Text.RegularExpressions;
using DHI.Generic.MikeZero;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using DHI.Mike1D.Generic;

namespace DHI.ResultPresenter.ResultDataService.Interface
{
    public class TsDataId
    {
        public string DsId;
        public ElementId EId;
        public TsItemSet TsItemType;

        protected TsFileType FileType;
        #region Constructor

        public TsDataId(eumItem eum, string name, int itemNo)
        {
            // External series carry no DsId and no chainage; the item name serves as element id.
            EId = new ElementId(name, double.NaN);

            TsItemType = TsItemSet.CreateType0D(new eumQuantity(eum), name, itemNo);
            FileType = TsFileType.ExternalTimeserials;
        }

        public TsDataId(string dsId, ElementId eId, IQuantity q, NetElementType netType)
        {
            DsId = dsId;
            EId = eId;
            TsItemType = TsItemSet.CreateType2D(netType, q, TsItemSet.Group.Hydraulic);
            FileType = TsFileType.MIKE1DResults;
        }

        public TsDataId(string dsId, ElementId eId, TsItemSet it)
        {
            DsId = dsId;
            EId = eId;
            TsItemType = it;
            FileType = TsFileType.MIKE1DResults;
        }

        #endregion

        #region Public's interface

        /// <summary>
        /// convert NetElementType to String
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private string ToRepositoryType(NetElementType t)
        {
            if (t == NetElementType.Undefined)
                return "Global";

            return t.ToString();
        }

        public string ToFullId()
        {
            // For example "FilePath:a.res1dFileType:MIKE1DResults#########<repository
            // id>TargetUnit:1000EndTargetUnit".
            return string.Format("FilePath:{0}FileType:{1}#########{2}TargetUnit:{3}EndTargetUnit",
                DsId, FileType, ToRepositoryId(), TsItemType.Q.EumQuantity.UnitInt);
        }

        public static int GetTargetUnit(string fullId)
        {
            Match mf = Regex.Match(fullId, "TargetUnit:.+EndTargetUnit");
            // 11 and 13 are the lengths of "TargetUnit:" and "EndTargetUnit"; without a match the
            // negative length makes Substring throw.
            return Int32.Parse(fullId.Substring(mf.Index + 11, mf.Length - 13 - 11));
        }

        public static bool IdBelongFile(string fullId, string filePath)
        {
            return GetFilePath(fullId).Equals(filePath, StringComparison.OrdinalIgnoreCase);
        }

        public static string GetRepositoryId(string fullId)
        {
            Match mR = Regex.Match(fullId, "#########.+TargetUnit:");
            // Skips the nine-character hash marker and drops the trailing "TargetUnit:" of 11
            // characters.
            return fullId.Substring(mR.Index + 9, mR.Length - 9 - 11);

        }

        public static string GetFilePath(string fullId)
        {
            Match mf = Regex.Match(fullId, "FilePath:.+FileType:");
            // Both "FilePath:" and "FileType:" are nine characters, so only the path between them
            // is left.
            return fullId.Substring(mf.Index + 9, mf.Length - 9 - 9);
        }

        public static TsFileType GetFileType(string fullId)
        {
            Match mff = Regex.Match(fullId, "FileType:.+#########");
            // The type name is parsed ignoring case.
            return (TsFileType)Enum.Parse(typeof(TsFileType), fullId.Substring(mff.Index + 9, mff.Length - 9 - 9), true);
        }

        public bool Equals(TsDataId other)
        {
            // Equal only when the whole full id strings match, target unit included.
            return other.ToFullId().Equals(this.ToFullId());
        }

        /// <summary>
        /// With description "Water Level", net type Node and element N1 this gives "Node Water
        /// Level N1"; the net type prefix is left out when the description already contains its
        /// name, and Undefined gives just the element text.
        /// </summary>
        public string ToTsName()
        {
            string qName = TsItemType.Q.Description;
            string name = EId.ToString();
            if (TsItemType.NetType != NetElementType.Undefined)
            {
                name = string.Format("{0} {1}", qName, name);
                //check whether to add netType to series name
                if (qName.IndexOf(TsItemType.NetType.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    return name;

                name = string.Format("{0} {1}", TsItemType.NetType, name);
            }
            return name;
        }

        public string ToRepositoryId()
        {
            // MIKE 1D ids read "quantity id;item;unit;net type;element id" plus ";chainage" when
            // set, with Undefined shown as Global; external ids read "item
            // number(name:id)[eum:item]"; other file types give null.
            if (FileType == TsFileType.MIKE1DResults)
                return TsItemType.Q.Id + ";" +
                    TsItemType.Q.EumQuantity.Item + ";" + TsItemType.Q.EumQuantity.Unit + ";" +
                    ToRepositoryType(TsItemType.NetType) + ";" + EId.Id + (double.IsNaN(EId.Chainage)
                        ? null
                        : ";" + EId.Chainage.ToString(CultureInfo.InvariantCulture));

            if (FileType == TsFileType.ExternalTimeserials)
                return String.Format("{0}(name:{1})[eum:{2}]", TsItemType.ItemNumber, TsItemType.Id,TsItemType.Q.EumQuantity.Item);
            return null;
           
        }

        public string ToFeatureId()
        {
            return string.Format("NetType:{0};ElementId:{1};;", TsItemType.NetType, EId.Id);
        }

        public string ToElementId(int gridIndex)
        {
            // Extends the feature id, e.g. "NetType:Link;ElementId:L1;;GridIndex:3;g;", which
            // ParseGridIndexFromEId reads back as 3.
            return string.Format("{0}GridIndex:{1};g;", ToFeatureId(), gridIndex);
        }

        public static NetElementType ParseNetTypeFromFId(string featureId)
        {
            Match mf = Regex.Match(featureId, "NetType:.+;ElementId:");
            // 8 and 11 are the lengths of "NetType:" and ";ElementId:"; the name is parsed
            // case-sensitively.
            return (NetElementType)Enum.Parse(typeof(NetElementType), featureId.Substring(mf.Index + 8, mf.Length - 8 - 11));
        }

        public static string ParseEidFromFId(string featureId)
        {
            Match mf = Regex.Match(featureId, "ElementId:.+;;");
            // The greedy match ends at the last ";;", which in both id forms follows the element
            // id.
            return featureId.Substring(mf.Index + 10, mf.Length - 10 - 2);
        }

        public static int ParseGridIndexFromEId(string elementId)
        {
            // Gives -1 when the marker is absent and 0 when the text between markers is not an
            // integer.
            int ret = -1;
            Match mf = Regex.Match(elementId, "GridIndex:.+;g;");
            if (mf.Success)
            {
                string si = elementId.Substring(mf.Index + 10, mf.Length - 10 - 3);
                int.TryParse(si, out ret);
            }
            return ret;
        }

        #endregion
    }
}
