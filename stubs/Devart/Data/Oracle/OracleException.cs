// Stands in for Devart.Data.Oracle.OracleException: the error the Oracle client throws when the
// server reports one, carrying the server's error number (Code, e.g. 942 for ORA-00942) and message.
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Devart.Data.Oracle
{
    [Serializable]
    public partial class OracleException : DbException
    {
        private readonly int FCode;

        public OracleException()
        {
        }

        public OracleException(string message)
            : base(message)
        {
        }

        public OracleException(int code, string message)
            : base(message)
        {
            FCode = code;
            HResult = code;
        }

        public OracleException(int code, string message, Exception innerException)
            : base(message, innerException)
        {
            FCode = code;
            HResult = code;
        }

        protected OracleException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            FCode = info.GetInt32("Code");
        }

        /// <summary>The server's error number (ORA-nnnnn without the prefix); 0 when unknown.</summary>
        public int Code
        {
            get { return FCode; }
        }

        public override int ErrorCode
        {
            get { return FCode; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Code", FCode);
        }

        public override string ToString()
        {
            return FCode != 0 ? string.Format("ORA-{0:00000}: {1}", FCode, Message) : base.ToString();
        }
    }
}
