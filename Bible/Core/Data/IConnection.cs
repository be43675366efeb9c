/*
 * Contract for objects that hold an OleDb connection and report whether it is valid.
 */
using System.Data.OleDb;

namespace Bible.Core.Data
{
    public interface IConnection
    {
        OleDbConnection Connection { get; set; }
        bool IsValidConnection { get; }
    }
}
