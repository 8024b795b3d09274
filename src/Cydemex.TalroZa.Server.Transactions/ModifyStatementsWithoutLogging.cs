using System;

namespace Cydemex.TalroZa.Server.Transactions
{
    /// <summary>
    /// Så länge objektet lever loggas inga ändringssatser.
    /// </summary>
    public class ModifyStatementsWithoutLogging : IDisposable
    {
        #region Privata variabler
        [ThreadStatic]
        private static bool s_WithoutLogging;

        private bool m_Previous;
        #endregion

        #region Konstruktor
        public ModifyStatementsWithoutLogging(bool withoutLogging)
        {
            m_Previous = s_WithoutLogging;
            s_WithoutLogging = withoutLogging;
        }
        #endregion

        /// <summary>
        /// Om ändringssatser just nu körs utan loggning.
        /// </summary>
        internal static bool IsActive
        {
            get { return s_WithoutLogging; }
        }

        public void Dispose()
        {
            s_WithoutLogging = m_Previous;
        }
    }
}
