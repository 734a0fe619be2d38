/*
 * ASP.NET application hooks for the service host. At application start it runs the mapper setup
 * that the service operations rely on, and unhandled request errors are written to the NLog
 * logger. The other lifecycle handlers are empty.
 */
using System;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers;
using NLog;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX
{
    public class Global : System.Web.HttpApplication
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // If InitializeMappers throws, the exception is logged and not rethrown, so
                // application start continues.
                MappersInit.InitializeMappers();
            }
            catch (Exception ex)
            {
                logger.Error("Service Error", ex);
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // GetLastError is read but not cleared, so ASP.NET's normal error handling still runs
            // after this logging.
            logger.Error("RALVIBEX Service Error", Server.GetLastError());
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
