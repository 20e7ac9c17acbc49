using System.Globalization;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Settings shared by the queue and the lab. This part: how the benchmark program runs the SQL it
    /// is sent (user loads, timing, latency), and where jobs sent by another product go. Each is read
    /// from the settings store the first time it is asked for.
    /// </summary>
    public sealed partial class TParaComm
    {
        private TParaBase.SpeProp FBMFMinUserLoad;
        private TParaBase.SpeProp FBMFMaxUserLoad;
        private TParaBase.SpeProp FBMFStepUserLoad;
        private TParaBase.RadProp FBMFExeByIteration;
        private TParaBase.SpeProp FBMFExeTime;
        private TParaBase.SpeProp FBMFExeDuration;
        private TParaBase.RadProp FBMFLatencyModel;
        private TParaBase.SpeProp FBMFThinkTime;

        /// <summary>The user load the benchmark starts with (1 unless set, 1..1000).</summary>
        public TParaBase.SpeProp BMFMinUserLoad
        {
            get { return FBMFMinUserLoad ?? (FBMFMinUserLoad = Spe(TParaBase.ParameterKey.Benchmark_Min_User_Load, 1m, 1m, 1000m, 1m)); }
        }

        /// <summary>The user load the benchmark ends with (10 unless set, 1..1000).</summary>
        public TParaBase.SpeProp BMFMaxUserLoad
        {
            get { return FBMFMaxUserLoad ?? (FBMFMaxUserLoad = Spe(TParaBase.ParameterKey.Benchmark_Max_User_Load, 10m, 1m, 1000m, 1m)); }
        }

        /// <summary>The users added at each step (1 unless set, 1..1000).</summary>
        public TParaBase.SpeProp BMFStepUserLoad
        {
            get { return FBMFStepUserLoad ?? (FBMFStepUserLoad = Spe(TParaBase.ParameterKey.Benchmark_Step_User_Load, 1m, 1m, 1000m, 1m)); }
        }

        /// <summary>"1": each load runs a number of iterations (BMFExeTime); "0": it runs for a time (BMFExeDuration).</summary>
        public TParaBase.RadProp BMFExeByIteration
        {
            get { return FBMFExeByIteration ?? (FBMFExeByIteration = Rad(TParaBase.ParameterKey.Benchmark_Execute_By_Iteration, "1")); }
        }

        /// <summary>The iterations each load runs (10 unless set, 1..100000).</summary>
        public TParaBase.SpeProp BMFExeTime
        {
            get { return FBMFExeTime ?? (FBMFExeTime = Spe(TParaBase.ParameterKey.Benchmark_Execute_Iterations, 10m, 1m, 100000m, 1m)); }
        }

        /// <summary>The minutes each load runs (1 unless set, 1..1440).</summary>
        public TParaBase.SpeProp BMFExeDuration
        {
            get { return FBMFExeDuration ?? (FBMFExeDuration = Spe(TParaBase.ParameterKey.Benchmark_Execute_Duration, 1m, 1m, 1440m, 1m)); }
        }

        /// <summary>"0": no wait between executions; "1": a fixed think time (BMFThinkTime).</summary>
        public TParaBase.RadProp BMFLatencyModel
        {
            get { return FBMFLatencyModel ?? (FBMFLatencyModel = Rad(TParaBase.ParameterKey.Benchmark_Latency_Model, "0")); }
        }

        /// <summary>The milliseconds a user waits between executions (0 unless set, 0..60000).</summary>
        public TParaBase.SpeProp BMFThinkTime
        {
            get { return FBMFThinkTime ?? (FBMFThinkTime = Spe(TParaBase.ParameterKey.Benchmark_Think_Time, 0m, 0m, 60000m, 1m)); }
        }

        /// <summary>
        /// True: a job sent by another product goes to a new batch of its own; false: to the batch
        /// named after the sending product. True unless set.
        /// </summary>
        public bool CreateNewGroup
        {
            get { return TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.Queue_Create_New_Batch_For_Jobs_From_Other_Products, true); }
        }

        private static TParaBase.SpeProp Spe(TParaBase.ParameterKey aKey, decimal aDefault, decimal aMin, decimal aMax, decimal aInc)
        {
            decimal value;
            string stored = TConnectionManager.GetParameterValue(aKey, null);
            if (stored == null || !decimal.TryParse(stored, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                value = aDefault;
            return new TParaBase.SpeProp(value, aMin, aMax, aInc);
        }

        private static TParaBase.RadProp Rad(TParaBase.ParameterKey aKey, string aDefault)
        {
            return new TParaBase.RadProp(TConnectionManager.GetParameterValue(aKey, aDefault));
        }
    }
}
