// Stand-in for the Jet OLE DB provider's parameter: it carries what ADO.NET's does (type, size,
// precision, scale, source column, source version, null mapping), so a DbDataAdapter's Fill and
// Update work through it. The command binds its Value by position.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        private OleDbType _oleDbType = OleDbType.VarWChar;

        public OleDbParameter()
        {
            ParameterName = string.Empty;
            SourceColumn = string.Empty;
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType) : this()
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string sourceColumn) : this(name, dataType, size)
        {
            SourceColumn = sourceColumn;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
            : this(parameterName, dbType, size, direction, precision, scale, srcColumn, srcVersion, false, value)
        {
            IsNullable = isNullable;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            Precision = precision;
            Scale = scale;
            SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping;
            Value = value;
        }

        public OleDbType OleDbType
        {
            get { return _oleDbType; }
            set { _oleDbType = value; }
        }

        public override DbType DbType
        {
            get
            {
                switch (_oleDbType)
                {
                    case OleDbType.Boolean: return DbType.Boolean;
                    case OleDbType.SmallInt: return DbType.Int16;
                    case OleDbType.Integer: return DbType.Int32;
                    case OleDbType.BigInt: return DbType.Int64;
                    case OleDbType.TinyInt: return DbType.SByte;
                    case OleDbType.UnsignedTinyInt: return DbType.Byte;
                    case OleDbType.Single: return DbType.Single;
                    case OleDbType.Double: return DbType.Double;
                    case OleDbType.Currency: return DbType.Currency;
                    case OleDbType.Decimal:
                    case OleDbType.Numeric: return DbType.Decimal;
                    case OleDbType.Date:
                    case OleDbType.DBDate:
                    case OleDbType.DBTimeStamp: return DbType.DateTime;
                    case OleDbType.DBTime: return DbType.Time;
                    case OleDbType.Guid: return DbType.Guid;
                    case OleDbType.Binary:
                    case OleDbType.VarBinary:
                    case OleDbType.LongVarBinary: return DbType.Binary;
                    case OleDbType.Variant:
                    case OleDbType.Empty: return DbType.Object;
                    // Char, VarChar and LongVarChar fall through to String here, while the OLE DB
                    // provider reports ANSI string types for them.
                    default: return DbType.String;
                }
            }
            // Tries each OleDbType in ascending code order and keeps the first whose getter
            // mapping equals the value, so DbType.String gives BSTR (code 8), and an unmapped
            // DbType such as AnsiString ends as VarWChar; the provider maps these to VarWChar and
            // VarChar.
            set
            {
                foreach (OleDbType type in Enum.GetValues(typeof(OleDbType)))
                {
                    _oleDbType = type;
                    if (DbType == value) return;
                }
                _oleDbType = OleDbType.VarWChar;
            }
        }

        public override void ResetDbType()
        {
            _oleDbType = OleDbType.VarWChar;
        }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override byte Precision { get; set; }
        public override byte Scale { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
    }
}
