/*
 * Two SQL Server CLR scalar functions convert between an 8-byte binary value and a bigint using
 * BitConverter's machine byte order, so MakeRowID and ConvRowID reverse each other.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

namespace Concurrency
{
    public class Functions
    {
        /// <summary>
        /// Deterministic, precise and free of data access, as SQL Server requires for indexed
        /// computed columns.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlFunction(IsDeterministic = true, DataAccess = DataAccessKind.None, SystemDataAccess = SystemDataAccessKind.None, IsPrecise = true)]
        public static SqlInt64 ConvRowID(SqlBinary sqlTimeStamp)
        {
            byte[] bConvRowID;
            bConvRowID = (byte[])sqlTimeStamp;
            // Reads only the first 8 bytes: a shorter array throws, and any extra bytes are
            // ignored.
            Int64 bigintRowID = BitConverter.ToInt64(bConvRowID, 0);
            SqlInt64 bigintTimeStamp = new SqlInt64(bigintRowID);
            return bigintTimeStamp;
        }

        [Microsoft.SqlServer.Server.SqlFunction(IsDeterministic = true, DataAccess = DataAccessKind.None, SystemDataAccess = SystemDataAccessKind.None, IsPrecise = true)]
        public static SqlBinary MakeRowID(SqlInt64 sqlRowID)
        {
            byte[] bConvRowID;
            // A SQL NULL input returns NULL instead of going through the conversion.
            if (sqlRowID.IsNull)
                return SqlBinary.Null;
            Int64 bigintRowID = (Int64)sqlRowID;
            bConvRowID = BitConverter.GetBytes(bigintRowID);
            SqlBinary bMakeRowID = new SqlBinary(bConvRowID);
            return bMakeRowID;
        }

    };
};
