// Stand-in for the licence service the program asks for a licence to use its licensed jobs
// (scanning, optimizing). There is no licence service here: every request is refused.
using System.Threading;

namespace Quest.Tuning.Engine
{
    /// <summary>The licence service: it records each request and refuses it.</summary>
    public static partial class LicenceService
    {
        private static int FRequests;

        /// <summary>Asks for a licence of aProduct for aUser; the answer is always no.</summary>
        public static bool RequestLicence(string aProduct, string aUser)
        {
            Interlocked.Increment(ref FRequests);
            return false;
        }

        /// <summary>How many licence requests were made (and refused).</summary>
        public static int Requests
        {
            get { return Volatile.Read(ref FRequests); }
        }
    }
}
