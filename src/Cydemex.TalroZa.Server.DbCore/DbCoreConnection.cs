/*
 * Turns server settings into an Npgsql connection string and runs modifying SQL against it, while
 * DataConnection wraps one opened NpgsqlConnection with an optional transaction. ExecuteModify
 * asks TransactionScope for the current thread's scope connection, which the scope opens and
 * starts a transaction on the first time it is asked. Outside a scope it opens a DataConnection of
 * its own and disposes it after the statement. Commands built by DataConnection.CreateCommand
 * carry whatever transaction BeginTransaction started on that connection, and EndTransaction
 * commits or rolls it back.
 */
using System;
using System.Diagnostics;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Server.Transactions;
using Npgsql;

namespace Cydemex.TalroZa.Server.DbCore
{
    #region DbCoreConnection Class
    /// <summary>
    /// Anslutningsuppgifter till en databas och användaren som ändrar i den.
    /// </summary>
    public class DbCoreConnection
    {
        #region Privata variabler
        private string m_ConnectionString;
        /// <summary>
        /// Stays -1 until RegisterAnvID is called, and that -1 then appears in the trace lines
        /// written by ExecuteModify.
        /// </summary>
        private int m_AnvID = -1;
        #endregion

        #region Konstruktor
        /// <param name="server">Servernamn, med port som "server,port".</param>
        public DbCoreConnection(string server, string database, string user, string password, EnumAktivtSystem aktivtSystem)
        {
            // "dbhost,5433" yields Host dbhost and Port 5433; without a comma the builder's
            // default port applies, parts after a second comma are ignored, and a non-numeric port
            // part makes int.Parse throw FormatException.
            string[] serverPort = server.Split(',');
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = serverPort[0];
            if (serverPort.Length > 1)
                builder.Port = int.Parse(serverPort[1]);
            builder.Database = database;
            builder.Username = user;
            builder.Password = password;
            m_ConnectionString = builder.ConnectionString;
        }
        #endregion

        #region Publika metoder
        /// <summary>
        /// Registrerar användaren som ändringssatserna loggas med.
        /// </summary>
        public void RegisterAnvID(int anvID)
        {
            m_AnvID = anvID;
        }
        #endregion

        #region Intern åtkomst
        /// <summary>
        /// Also serves as TransactionScope's dictionary key, so two DbCoreConnection objects with
        /// identical settings share one connection and one transaction inside a scope.
        /// </summary>
        internal string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        /// <summary>
        /// Kör en ändringssats, i det aktuella transaktionsscopet om ett sådant finns,
        /// och loggar den med användaren om inte loggningen är avstängd.
        /// </summary>
        internal int ExecuteModify(string sql, params DbParam[] prms)
        {
            // The trace line is written before the statement runs, so it appears even when
            // execution then fails.
            if (!ModifyStatementsWithoutLogging.IsActive)
                Trace.WriteLine(string.Format("AnvID {0}: {1}", m_AnvID, sql), "DbCore");

            DataConnection scopeConnection = TransactionScope.GetDataConnection(this);
            DataConnection dataConnection = scopeConnection ?? new DataConnection(this);
            try
            {
                using (NpgsqlCommand command = dataConnection.CreateCommand(sql, prms))
                {
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                // A scope connection belongs to the TransactionScope, which ends its transaction
                // and disposes it there; only a connection opened here is disposed.
                if (scopeConnection == null)
                    dataConnection.Dispose();
            }
        }
        #endregion
    }
    #endregion

    #region DataConnection Class
    /// <summary>
    /// En öppen anslutning till databasen.
    /// </summary>
    public class DataConnection : IDisposable
    {
        #region Privata variabler
        private DbCoreConnection m_DbCoreConnection;
        private NpgsqlConnection m_Connection;
        private NpgsqlTransaction m_Transaction;
        #endregion

        #region Konstruktor
        public DataConnection(DbCoreConnection dbCoreConnection)
        {
            m_DbCoreConnection = dbCoreConnection;
            m_Connection = new NpgsqlConnection(dbCoreConnection.ConnectionString);
            // Opens at once, so a failure to connect surfaces as an exception from this
            // constructor.
            m_Connection.Open();
        }
        #endregion

        #region Intern åtkomst
        internal DbCoreConnection DbCoreConnection
        {
            get { return m_DbCoreConnection; }
        }

        internal NpgsqlCommand CreateCommand(string sql, DbParam[] prms)
        {
            // m_Transaction is null until BeginTransaction has run, and the command then runs
            // outside any transaction.
            NpgsqlCommand command = new NpgsqlCommand(sql, m_Connection, m_Transaction);
            foreach (DbParam prm in prms)
                command.Parameters.Add(prm.CreateParameter());
            return command;
        }

        internal void BeginTransaction()
        {
            m_Transaction = m_Connection.BeginTransaction();
        }

        internal void EndTransaction(bool commit)
        {
            // Needs a preceding BeginTransaction on this connection, since m_Transaction is
            // otherwise null.
            if (commit)
                m_Transaction.Commit();
            else
                m_Transaction.Rollback();
        }
        #endregion

        public void Dispose()
        {
            m_Connection.Dispose();
        }
    }
    #endregion
}
