using System;
using System.Collections.Generic;
using System.Linq;
using DHI.Mike1D.Generic;

namespace DHI.ResultPresenter.ResultDataService.Interface
{
    /// <summary>
    /// Describes which time steps and items to read from one result file. Time step numbers are
    /// 1-based, and 0 means not yet set until Initilize runs.
    /// </summary>
    [Serializable]
    public class TsFileProperties
    {
        #region Common Properties
        public string FilePath { get; set; }

        public TsFileType TsType;

        #endregion

        /// <summary>
        /// if this flags is true then read all datatype defined in this properties,
        /// otherwise only read data requested
        /// </summary>
        public bool UseElementSlection;

        /// <summary>
        /// all element should be read
        /// </summary>
        public IDictionary<NetElementType, IList<string>> Selection;

        /// <summary>
        /// datatypes contained in this tsFile, to indicate which is existing in TS File
        /// according to this info to prepare repository. The value maybe is more than the time series data required
        /// </summary>
        public IDictionary<TsItemSet, bool> DataTypesContained;

        /// <summary>
        /// caculated from Begin adn EndTime ,not saving into the file
        /// otherwise flag "UseFullTime" which is saved to file, is used to indicate which TimeStep to use
        /// default use full time steps
        /// </summary>
        public bool UseFullTime;

        /// <summary>
        /// the first time step number that start to read
        /// </summary>
        public int FirstTimeStep;

        /// <summary>
        /// the last time step number that start to read.
        /// Won't save to file, calculated by end time: current = end (last time step )
        /// </summary>
        public int LastTimeStep;

        /// <summary>
        /// begin datetime used to read data
        /// </summary>
        public DateTime BeginDate;

        /// <summary>
        /// some data are read for additional use(you can allways load data by call IReposity.LoadData a second time ),
        ///the end datetime used to read data must be saved externel, not in time step, because
        /// each tsFile maybe has difference time Step
        /// </summary>
        public DateTime EndDate;

        /// <summary>
        /// time step to read, default = 1
        /// </summary>
        public int TimeStep;

        public IList<DateTime> DateTimes;
       
        public string HintSelectionID;

        public Guid SourceId; //used to indicate tsfile belongs to which source

        #region Constructor

        public TsFileProperties()
        {
            Selection = new Dictionary<NetElementType, IList<string>>();

            DataTypesContained = new Dictionary<TsItemSet, bool>();

            DateTimes = new List<DateTime>();

            UseFullTime = true;

            TimeStep = 1;

            FirstTimeStep = 0;

            LastTimeStep = 0;

            TsType = TsFileType.MIKE1DResults;
        }

        #endregion

    
        public bool IsFromBeginToEnd
        {
            // Step numbers are 1-based, so the full range is 1 to DateTimes.Count.
            get { return (FirstTimeStep == 1 && LastTimeStep == DateTimes.Count); }
        }

    


        #region Public's Methods

        /// <summary>
        /// Selection, UseElementSlection, UseFullTime and HintSelectionID are not copied, so they
        /// take their default values in the clone. The list and dictionary are new containers, but
        /// their elements are shared.
        /// </summary>
        public TsFileProperties GetClone()
        {
            var clone = new TsFileProperties
            {
                FilePath = FilePath,
                TsType = TsType,
                FirstTimeStep = FirstTimeStep,
                LastTimeStep = LastTimeStep,
                BeginDate = BeginDate,
                EndDate = EndDate,
                TimeStep = TimeStep,
                SourceId = SourceId
            };
           
            foreach (var item in DataTypesContained)
            {
                clone.DataTypesContained.Add(item.Key, item.Value);
            }

            foreach (var t in DateTimes)
                clone.DateTimes.Add(t);
            return clone;
        }

        /// <summary>
        /// Returns the differences other minus this for the step fields. DataTypesContained then
        /// holds true for items only other enables and false for items only this enables.
        /// </summary>
        public TsFileProperties Compare(TsFileProperties other)
        {
            TsFileProperties ret = GetClone();
            ret.FirstTimeStep = other.FirstTimeStep - FirstTimeStep;
            ret.LastTimeStep = other.LastTimeStep - LastTimeStep;
            ret.TimeStep = other.TimeStep - TimeStep;
            ret.DataTypesContained.Clear();

            //find items in other not in this
            foreach (var item in other.DataTypesContained.Where(item => item.Value))
            {
                // Items are compared with EqualWith, not with key equality, and only items flagged
                // true take part.
                if (DataTypesContained.Any(item1 => item1.Value && item1.Key.EqualWith(item.Key)))
                    continue;
                ret.DataTypesContained.Add(item.Key, true);
            }

            //find items in this not in other
            foreach (var item in DataTypesContained.Where(item => item.Value))
            {
                if (other.DataTypesContained.Any(item1 => item1.Value && item1.Key.EqualWith(item.Key)))
                    continue;
                ret.DataTypesContained.Add(item.Key, false);
            }

            return ret;
        }



        public override string ToString()
        {
            return FilePath;
        }

        /// <summary>
        /// Average step length in days, assuming even spacing. With a single date there is no
        /// spacing, and 1 is returned so that the only date is step 1.
        /// </summary>
        private double GetOneStep()
        {
            var begin = DateTimes.First();
            var end = DateTimes.Last();
            var total = (end - begin).TotalDays;
            return DateTimes.Count > 1 ? total/(DateTimes.Count - 1) : 1;
        }

        public int GetPeeringStep(DateTime dt)
        {
            // -1 means the date is outside the stored range. An empty DateTimes list throws here.
            if (dt < DateTimes.First() || dt > DateTimes.Last())
                return -1;
            // An exact lookup is used only when a real date list is stored. Otherwise, or when
            // there is no exact hit, the step is computed from the average spacing.
            if (DateTimes.Count > 2 && DateTimes[1] != default(DateTime))
            {
                int i = DateTimes.IndexOf(dt);
                if (i >= 0)
                    return i + 1;
            }

            var delta = (dt - DateTimes.First()).TotalDays;
            var nStep = delta/GetOneStep();
            // The step is rounded down. For example, with steps of 0.5 days, a date 1.2 days after
            // the start gives 1 + 2 = 3.
            return 1 + (int) nStep;
        }

        public DateTime GetPeeringDate(int stepNo1)
        {
            if (stepNo1 < 1 || stepNo1 > DateTimes.Count)
                throw new ArgumentException("step number out of range!");

            if (DateTimes.Count > 2 && DateTimes[1] != default(DateTime))
                return DateTimes[stepNo1 - 1];

            var dt = DateTimes.First();
            // For example, with a 1-hour spacing, step 3 is the first date plus 2 hours.
            return dt.AddDays((stepNo1 - 1)*GetOneStep());
        }

        /// <summary>
        /// Only fills what is missing. The lists taken from originalProperties are shared rather
        /// than copied, and step numbers of 0 become the full range.
        /// </summary>
        public void Initilize(TsFileProperties originalProperties = null)
        {
            if (originalProperties != null)
            {
                FilePath = originalProperties.FilePath;
                if (DateTimes == null || DateTimes.Count == 0)
                {
                    DateTimes = originalProperties.DateTimes;
                }
                if (DataTypesContained == null || DataTypesContained.Count == 0)
                {
                    DataTypesContained = originalProperties.DataTypesContained;
                }
            }
            if (DateTimes != null && DateTimes.Count > 0)
            {
                if (FirstTimeStep == 0)
                {
                    FirstTimeStep = 1;
                    BeginDate = DateTimes[0];
                }
                if (LastTimeStep == 0)
                {
                    LastTimeStep = DateTimes.Count;
                    EndDate = DateTimes[DateTimes.Count - 1];
                }
            }
        }
        #endregion
    }
}
