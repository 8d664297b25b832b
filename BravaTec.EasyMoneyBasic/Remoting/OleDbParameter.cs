/*
 * Copies the settings of an OleDbParameter into a serializable object so they can travel between
 * processes, and later rebuilds a real OleDbParameter from them. The constructor takes the values
 * in, and ToOleDbParameter hands the same ten values to the OleDbParameter constructor. Value is
 * stored as a plain object, so it must itself be serializable for the wrapper to cross a boundary.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BravaTec.EasyMoneyBasic.Basic;

namespace BravaTec.EasyMoneyBasic.Remoting
{
    /// <summary>
    /// 可以通过.Net Remoting传输的OleDbParameter
    /// </summary>
    [Serializable]
    public class OleDbParameter:BaseClass
    {
        /// <summary>
        /// OleDbParameter的DbType属性
        /// </summary>
        public DbType DbType{set;get;}
        /// <summary>
        /// OleDbParameter的Direction属性
        /// </summary>
        public ParameterDirection Direction { set; get; }
        /// <summary>
        /// OleDbParameter的IsNullable属性
        /// </summary>
        public bool IsNullable { set; get; }
        /// <summary>
        /// OleDbParameter的OleDbType属性
        /// </summary>
        public System.Data.OleDb.OleDbType OleDbType { set; get; }
        /// <summary>
        /// OleDbParameter的ParameterName属性
        /// </summary>
        public string ParameterName { set; get; }
        /// <summary>
        /// OleDbParameter的Precision属性
        /// </summary>
        public byte Precision { set; get; }
        /// <summary>
        /// OleDbParameter的Scale属性
        /// </summary>
        public byte Scale { set; get; }
        /// <summary>
        /// OleDbParameter的Size属性
        /// </summary>
        public int Size { set; get; }
        /// <summary>
        /// OleDbParameter的SourceColumn属性
        /// </summary>
        public string SourceColumn { set; get; }
        /// <summary>
        /// OleDbParameter的SourceColumnNullMapping属性
        /// </summary>
        public bool SourceColumnNullMapping { set; get; }
        /// <summary>
        /// OleDbParameter的SourceVersion属性
        /// </summary>
        public DataRowVersion SourceVersion { set; get; }
        /// <summary>
        /// OleDbParameter的Value属性
        /// </summary>
        public object Value { set; get; }
        
        /// <summary>
        /// 根据OleDbParameter创建OleDbParameter
        /// </summary>
        /// <param name="sPara">OleDbParameter</param>
        public OleDbParameter(System.Data.OleDb.OleDbParameter sPara):base()
        {
            // A null sPara throws NullReferenceException at this first access.
            ParameterName = sPara.ParameterName;
            OleDbType = sPara.OleDbType;
            Size = sPara.Size;
            Direction = sPara.Direction;
            Precision = sPara.Precision;
            Scale = sPara.Scale;
            SourceColumn = sPara.SourceColumn;
            SourceVersion = sPara.SourceVersion;
            SourceColumnNullMapping = sPara.SourceColumnNullMapping;
            // This copies a reference, so a reference-type value is shared with the source
            // parameter until the wrapper is serialized.
            Value = sPara.Value;
        }

        /// <summary>
        /// 根据当前对象创建对应的System.Data.OleDb.OleDbParameter
        /// </summary>
        /// <returns></returns>
        public System.Data.OleDb.OleDbParameter ToOleDbParameter()
        {
            // The argument order matches the ten-argument OleDbParameter constructor: name, type,
            // size, direction, precision, scale, source column, source version, null mapping,
            // value. Each call returns a new instance, so the result can be added to a command's
            // Parameters collection even if an earlier one already belongs to another.
            return new System.Data.OleDb.OleDbParameter(ParameterName, OleDbType, Size, Direction, Precision, Scale, SourceColumn, SourceVersion, SourceColumnNullMapping, Value);
        }
    }
}
