/*
 * Names a network element by an id string and an optional chainage, with NaN meaning no chainage;
 * validity depends only on a non-empty id.
 */
using System;

namespace DHI.ResultPresenter.ResultDataService.Interface
{
    public struct ElementId
    {
        public string Id;
        public double Chainage;

        public ElementId(string id, double c = double.NaN)
        {
            Id = id;
            Chainage = c;
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Id);
        }

        public static ElementId Null = new ElementId(null,double.NaN);

    
        public override string ToString()
        {
            return Id + (!double.IsNaN(Chainage)
                    ? string.Format(System.Globalization.CultureInfo.InvariantCulture, ", {0:g4}", Chainage)
                    : string.Empty);
        }

        public bool Equals(ElementId other)
        {
            // Chainages are compared with double.Equals, so two NaN chainages count as equal,
            // unlike the == operator.
            return other.Id == Id && other.Chainage.Equals(Chainage);
        }
    }
}
