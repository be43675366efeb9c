/*
 * Builds plain-text error reports. A report for one exception starts with its innermost cause. It
 * then adds one numbered block per exception in the inner-exception chain, each repeating the
 * assembly, user, version, OS and Jet engine details. It ends with the current call stack. The
 * list overload joins single reports, with an end marker after each.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Bible.Core.Common;
using Bible.Core.Data;
using System.Reflection;

namespace Bible.Core.Error
{
    public class RenderExceptionText
    {
        public static string GetExceptionText(List<Exception> TheError)
        {
            StringBuilder ret = new StringBuilder();
            foreach (Exception error in TheError)
            {
                ret.AppendLine(RenderExceptionText.GetExceptionText(error));
                ret.AppendLine("====================================");
                ret.AppendLine("=== End of Exception Information ===");
                ret.AppendLine("====================================");
            }
            return ret.ToString();
        }

        public static string GetExceptionText(Exception TheError)
        {
            StringBuilder ret = new StringBuilder();
            string VersionNumber = Config.VersionNumber;
            string CurrentAssemblyName = Assembly.GetEntryAssembly().GetName().Name;

            string os = Environment.OSVersion.VersionString;

            string os1 = "";
            // Only a few Windows major and minor versions get a name, and major 6 maps to Vista
            // whatever its minor version; other versions leave os1 empty, so os then begins with a
            // space.
            if (Environment.OSVersion.Version.Major == 6) os1 = "Vista";
            if (Environment.OSVersion.Version.Major == 4) os1 = "NT";
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 0) os1 = "2000";
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1) os1 = "XP";
            os = os1 + " " + os;

            string jet40ServicePack = ConnectionHelper.Jet40ServicePack();

            // The root cause goes first, so the innermost message appears before the full chain.
            ret.AppendLine(RenderExceptionText.GetRootCauseOfErrorFormatted(TheError));

            int Cnt = 1;
            while (TheError != null)
            {
                // Placeholders are used out of order: {7} is the OS text, {8}, {9} and {10} are
                // the Jet checks and the Jet 4.0 service pack, and {4} is the chain position
                // starting at 1.
                ret.Append(String.Format("\r\nASSEMBLY:    {0}\r\nUSERNAME:    {1}\r\nAPPLICATION: {2}\r\nVERSION:     {3}\r\nOS:          {7}\r\nJET40:       {8} {10}\r\nJET35:       {9} \r\n===================================================\r\n[#{4}] {5}\r\n===================================================\r\n{6}\r\n",
                    CurrentAssemblyName, Environment.UserName, CurrentAssemblyName, VersionNumber, Cnt, TheError.Message, TheError.StackTrace, os, ConnectionHelper.HasJet40(), ConnectionHelper.HasJet351(), jet40ServicePack));
                TheError = TheError.InnerException;
                Cnt = Cnt + 1;
            }

            ret.Append("\r\n=============FULL Environment.StackTrace====================\r\n");
            ret.Append(Environment.StackTrace);

            return ret.ToString();
        }

        /// <summary>
        /// Follows InnerException to the last link; a null input yields an empty string instead of
        /// a header.
        /// </summary>
        private static string GetRootCauseOfErrorFormatted(Exception error)
        {
            if (error == null) return "";

            while (error.InnerException != null)
            {
                error = error.InnerException;
            }

            return String.Format("\r\n\r\n==================================\r\nRoot Error: \r\n{0}\r\n{1}\r\n\r\n==================================\r\n\r\n", error.Message, error.StackTrace);
        }


        /// <summary>
        /// Same walk as above but returns only the message; an exception with no inner exception
        /// returns its own message.
        /// </summary>
        public static string GetRootErrorMessage(Exception Error)
        {
            if (Error == null) return "";

            while (Error.InnerException != null)
            {
                Error = Error.InnerException;
            }

            return Error.Message;
        }
    }
}
