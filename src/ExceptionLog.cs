/*
 * Appends one error record to ExceptionLog.txt inside FolderRoot plus FolderName. The record holds
 * a timestamp, the tFunc and tCase texts, then the Message, Source, StackTrace and HelpLink of the
 * exception and of one level of InnerException, and ends with a separator line. Any failure,
 * including a missing config or folder, is swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace LorveLio
{
    public class ExceptionLog
    {
        public static void writeText(string tFunc, string tCase, Exception tException)
        {
            try
            {
                // The writer opens in append mode. FolderRoot must end in a backslash, because the
                // path is joined without one.
                using (StreamWriter oStreamWriter = new StreamWriter(MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\ExceptionLog.txt", true))
                {
                    oStreamWriter.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                    oStreamWriter.WriteLine(tFunc);
                    oStreamWriter.WriteLine(tCase);
                    if (tException != null)
                    {
                        oStreamWriter.WriteLine("Message:" + tException.Message);
                        oStreamWriter.WriteLine("Source:" + tException.Source);
                        oStreamWriter.WriteLine("StackTrace:" + tException.StackTrace);
                        oStreamWriter.WriteLine("HelpLink" + tException.HelpLink);
                    }
                    if (tException != null && tException.InnerException != null)
                    {
                        oStreamWriter.WriteLine("==InnerException==");
                        Exception inner = tException.InnerException;
                        oStreamWriter.WriteLine("Message:" + inner.Message);
                        oStreamWriter.WriteLine("Source:" + inner.Source);
                        oStreamWriter.WriteLine("StackTrace:" + inner.StackTrace);
                        oStreamWriter.WriteLine("HelpLink" + inner.HelpLink);
                    }
                    oStreamWriter.WriteLine("==****************==");
                    oStreamWriter.Close();
                }
            }
            catch
            {
            }
        }
    }
}
