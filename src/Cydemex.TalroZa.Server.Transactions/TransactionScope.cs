using System;
using System.Collections.Generic;
using Cydemex.TalroZa.Server.DbCore;

namespace Cydemex.TalroZa.Server.Transactions
{
    /// <summary>
    /// Inom scopet körs ändringssatserna mot en databas på en anslutning i en transaktion.
    /// Complete() och sedan Dispose() bekräftar, Dispose() utan Complete() rullar tillbaka.
    /// </summary>
    public class TransactionScope : IDisposable
    {
        #region Privata variabler
        [ThreadStatic]
        private static TransactionScope s_Current;

        private TransactionScope m_Outer;
        private Dictionary<string, DataConnection> m_Connections = new Dictionary<string, DataConnection>();
        private bool m_Complete;
        #endregion

        #region Konstruktor
        public TransactionScope()
        {
            m_Outer = s_Current;
            s_Current = this;
        }
        #endregion

        #region Publika metoder
        /// <summary>
        /// Markerar att transaktionen ska bekräftas.
        /// </summary>
        public void Complete()
        {
            m_Complete = true;
        }

        public void Dispose()
        {
            s_Current = m_Outer;
            foreach (DataConnection dataConnection in m_Connections.Values)
            {
                using (dataConnection)
                {
                    dataConnection.EndTransaction(m_Complete);
                }
            }
        }
        #endregion

        #region Intern åtkomst
        /// <summary>
        /// Anslutningen som det aktuella scopet har mot databasen, eller null utan scope.
        /// </summary>
        internal static DataConnection GetDataConnection(DbCoreConnection dbCoreConnection)
        {
            if (s_Current == null)
                return null;

            DataConnection dataConnection;
            if (!s_Current.m_Connections.TryGetValue(dbCoreConnection.ConnectionString, out dataConnection))
            {
                dataConnection = new DataConnection(dbCoreConnection);
                dataConnection.BeginTransaction();
                s_Current.m_Connections.Add(dbCoreConnection.ConnectionString, dataConnection);
            }
            return dataConnection;
        }
        #endregion
    }
}
