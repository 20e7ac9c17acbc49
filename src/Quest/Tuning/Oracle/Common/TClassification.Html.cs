namespace Quest.Tuning.Oracle.Common
{
    public partial class TClassification
    {
        /// <summary>True when aCompared has the same class and was read from the same XML (so its page need not be rebuilt).</summary>
        public bool IsSameData(TClassification aCompared)
        {
            if (aCompared == null) return false;
            return ClassificationType == aCompared.ClassificationType && XML == aCompared.XML;
        }
    }
}
