/*
 * Saves an exception log record with the given class label and message, typed "WebService",
 * created by "SYSTEM" at local time.
 */
using System;
using SecWiboDal;
using SystemBase;
namespace WebBLL
{
   public class CExceptionWrite
    {
        public static void WriteException(string strClass, string strException)
        {
            CPubExceptionLog log = new CPubExceptionLog();
            log.Class = strClass;
            log.Exception = strException;
            log.Type = "WebService";
            log.CreateUser = "SYSTEM";
            log.CreateTime = DateTime.Now;
            log.Save(null);     
        }
    }
}
