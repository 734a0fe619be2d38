/*
 * Runs three FPX calls: a bank-list enquiry, a checksum for the auth redirect, and an auth
 * enquiry. Each call makes its own FPXController and FPXHttpClient and first passes the request to
 * ConstructFPXRequest. Where a post is made, FPXPostingData goes to a URL from AppSettings and the
 * controller parses the reply. WriteFpxLog appends trace lines to one shared file when a config
 * flag is on.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;
using Alberex.Ralnono.ServicesHost.FPX;
using Alberex.Ralnono.ServicesHost.FPX.Business;
using Alberex.Ralnono.ServicesHost.FPX.Models;
using AutoMapper;
using System;
using System.IO;
using System.Web;

namespace Alberex.Ralnono.ServicesHost.FPX
{
    public class FPXService : IFPXService
    {
        /// <summary>
        /// Held while WriteFpxLog appends, so calls running at the same time take turns on the file.
        /// </summary>
        private static readonly object fpxLogLock = new object();

        /// <summary>
        /// The checksum and posting fields are copied from the request after ConstructFPXRequest
        /// has run, so they hold whatever that call left on it.
        /// </summary>
        public BEResponse GetBankList(BERequest fpxRequest)
        {
            FPXController m_FPXController = new FPXController();
            FPXHttpClient m_FPXHttpClient = new FPXHttpClient();

            //Construct Request
            m_FPXController.ConstructFPXRequest(fpxRequest);

            //Calling FPX Business Enquiry
            BEResponse m_FPXResponse = new BEResponse()
            {
                FPXCheckSumString = fpxRequest.FPXCheckSumString,
                FPXCheckSum = fpxRequest.FPXCheckSum,
                FPXPostingData = fpxRequest.FPXPostingData,
                FPXBankList = m_FPXController.ParseBEResponse(m_FPXHttpClient.GetPostResponse(AppSettings.FPXBEURL, fpxRequest.FPXPostingData))
            };

            return m_FPXResponse;
        }

        public ARResponse ConstructARCheckSum(ARRequest fpxRequest)
        {
            FPXService.WriteFpxLog("SvcHostRalvibex: FPXService.svc.cs: ConstructARCheckSum: START ");

            FPXController m_FPXController = new FPXController();
            FPXHttpClient m_FPXHttpClient = new FPXHttpClient();

            //Construct Request
            m_FPXController.ConstructFPXRequest(fpxRequest);

            //Calling FPX Auth Redirect String
            FPXService.WriteFpxLog("SvcHostRalvibex: FPXService.svc.cs: ConstructARCheckSum: BEFORE MAPPER ");

            // Makes no HTTP call. AutoMapper copies the request's matching properties into a new
            // ARResponse, so a map from ARRequest to ARResponse must be configured before this
            // runs.
            return Mapper.Map<ARRequest, ARResponse>(fpxRequest);
        }

        public AEResponse SendAERequest(AERequest fpxRequest)
        {
            FPXController m_FPXController = new FPXController();
            FPXHttpClient m_FPXHttpClient = new FPXHttpClient();

            //Construct Request
            m_FPXController.ConstructFPXRequest(fpxRequest);

            // Runs after ConstructFPXRequest, so the post data is built from the request as that
            // call left it, and it overwrites any FPXPostingData the caller sent.
            fpxRequest.FPXPostingData = m_FPXController.ConstructAEPostData(fpxRequest);

            //Calling FPX Auth Enquiry
            AEResponse m_FPXResponse = m_FPXController.ParseAEResponse(fpxRequest, m_FPXHttpClient.GetPostResponse(AppSettings.FPXAEURL, fpxRequest.FPXPostingData));

            return m_FPXResponse;
        }

        public static void WriteFpxLog(string log)
        {

            // Tracing happens only when FPXTraceLogs is exactly "Y"; any other value skips the
            // write.
            if (System.Configuration.ConfigurationManager.AppSettings["FPXTraceLogs"].ToString() == "Y")
            {
                // LogPath is joined without a separator, so it must end with one; "D:\Logs\" gives
                // "D:\Logs\FPX\FPXLogs.txt".
                string path = System.Configuration.ConfigurationManager.AppSettings["LogPath"].ToString() + "FPX\\" + "FPXLogs.txt";

                // The file is opened and closed on every call, one call at a time.
                lock (fpxLogLock)
                using (StreamWriter w = File.AppendText(path))
                {
                    // The stamp uses a 12-hour clock with AM/PM and no seconds, so lines written
                    // in the same minute share one stamp.
                    w.WriteLine(DateTime.Now.ToString("yyyy'-'MM'-'dd hh:mm tt") + " >>> " + log);
                    w.Close();
                }
            }
        }
    }
}
