/*
 * Sets up the AutoMapper map that turns an AERequest into an AEResponse, and provides a static
 * helper that appends trace lines to a text file. InitializeMapper copies the request fields onto
 * the response, leaves the reply fields unset, and then validates the whole static configuration.
 * WriteFpxLog does no mapping and depends only on two appSettings that it reads again on every
 * call.
 */
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using System;
using System.Configuration;
using System.IO;
using Alberex.Ralnono.ServicesHost.FPX.Models;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AEResponseMapper : IMapper
    {       

        public void InitializeMapper()
        {


            // Each listed member is copied unchanged, so the response starts as an echo of the
            // request's seller, buyer, amount and checksum data.
            Mapper.CreateMap<AERequest, AEResponse>()
             .ForMember(d => d.MessageType, o => o.MapFrom(s => s.MessageType))
             .ForMember(d => d.MessageToken, o => o.MapFrom(s => s.MessageToken))
             .ForMember(d => d.SellerId, o => o.MapFrom(s => s.SellerId))
               .ForMember(d => d.SellerBankCode, o => o.MapFrom(s => s.SellerBankCode))
              .ForMember(d => d.SellerExchangeId, o => o.MapFrom(s => s.SellerExchangeId))
              .ForMember(d => d.SellerExOrderNo, o => o.MapFrom(s => s.SellerExOrderNo))
              .ForMember(d => d.SellerOrderNo, o => o.MapFrom(s => s.SellerOrderNo))
              .ForMember(d => d.SellerTxnTime, o => o.MapFrom(s => s.SellerTxnTime))
              .ForMember(d => d.TxnCurrency, o => o.MapFrom(s => s.TxnCurrency))
              .ForMember(d => d.TxnAmount, o => o.MapFrom(s => s.TxnAmount))
              .ForMember(d => d.BuyerEmail, o => o.MapFrom(s => s.BuyerEmail))
               .ForMember(d => d.BuyerId, o => o.MapFrom(s => s.BuyerId))
               .ForMember(d => d.BuyerName, o => o.MapFrom(s => s.BuyerName))
              .ForMember(d => d.BuyerBankId, o => o.MapFrom(s => s.BuyerBankId))
              .ForMember(d => d.BuyerBankBranch, o => o.MapFrom(s => s.BuyerBankBranch))
              .ForMember(d => d.BuyerRalvibexNo, o => o.MapFrom(s => s.BuyerRalvibexNo))
              .ForMember(d => d.MakerName, o => o.MapFrom(s => s.MakerName))
               .ForMember(d => d.BuyerIban, o => o.MapFrom(s => s.BuyerIban))
              .ForMember(d => d.ProductDesc, o => o.MapFrom(s => s.ProductDesc))
              .ForMember(d => d.FPXCheckSumString, o => o.MapFrom(s => s.FPXCheckSumString))
               .ForMember(d => d.FPXCheckSum, o => o.MapFrom(s => s.FPXCheckSum))
              .ForMember(d => d.FPXPostingData, o => o.MapFrom(s => s.FPXPostingData))
              // ParseAEResponse fills IsValid and the transaction and auth codes from the gateway's
              // reply; TransType and TransStatus stay unset.
              .ForMember(d => d.IsValid, o => o.Ignore())
              .ForMember(d => d.FpxTxnId, o => o.Ignore())
              .ForMember(d => d.FpxTxnTime, o => o.Ignore())
              .ForMember(d => d.DebitAuthCode, o => o.Ignore())
              .ForMember(d => d.DebitAuthNo, o => o.Ignore())
              .ForMember(d => d.CreditAuthCode, o => o.Ignore())
              .ForMember(d => d.CreditAuthNo, o => o.Ignore())
              .ForMember(d => d.TransType, o => o.Ignore())
              .ForMember(d => d.TransStatus, o => o.Ignore());

            // This throws if any AEResponse member has no matching source and is not ignored, so a
            // new response property without a request counterpart must be added to the ignore list
            // above.
            Mapper.AssertConfigurationIsValid();
        }

        /// <summary>
        /// Appends one timestamped line per call; nothing is written unless the FPXTraceLogs
        /// setting is exactly "Y".
        /// </summary>
        public static void WriteFpxLog(string log)
        {
            // If the key is absent, the indexer returns null and the ToString call throws, so
            // FPXTraceLogs must be defined even when tracing is off.
            if (ConfigurationManager.AppSettings["FPXTraceLogs"].ToString() == "Y")
            {
                string logPath = ConfigurationManager.AppSettings["FPXLogPath"].ToString();
                // The file name is appended without a separator, so FPXLogPath must end with a
                // path separator.
                var filename = logPath + "FPXLogs.txt";
                // AppendText creates the file if it is missing, and the using block flushes and
                // closes it after each line, so no handle stays open between calls.
                using (StreamWriter w = File.AppendText(filename))
                {
                    // The pattern gives a 12-hour clock with AM/PM and no seconds, so 14:05:59 is
                    // written as 02:05 PM and all lines within one minute share a stamp.
                    w.WriteLine(DateTime.Now.ToString("yyyy'-'MM'-'dd hh:mm tt") + " >>> " + log);
                }
            }
        }

    }



}
