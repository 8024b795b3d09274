/*
 * Returns the version of the assembly that contains this code, formatted by Version.ToString as
 * dot-separated numbers.
 */
using System;
using System.Reflection;
using Cydemex.TalroZa.Server.DbCore;
using Cydemex.TalroZa.Server.Configuration;

namespace Cydemex.TalroZa.Server.Common
{
    public class RemotingHelper
    {
        public static string ReadCydemexServerVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
