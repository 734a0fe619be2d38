/*
 * Registers a global AutoMapper map that builds an ARResponse from an ARRequest by copying each
 * listed field across unchanged. InitializeMapper writes START and END trace lines around the
 * registration and validation through WriteFpxLog. Tracing only happens when configuration turns
 * it on. Registration goes into the static Mapper, so once this runs, any later Mapper.Map call
 * between these two types uses it.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.FPX.Models;
using AutoMapper;
using System;
using System.Configuration;
using System.IO;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class ARResponseMapper : IMapper
    {
        public void InitializeMapper()
        {
            WriteFpxLog("SvcHostRalvibex: ARResponseMapper.cs: InitializeMapper: START");

            // Every destination member is mapped explicitly from the same-named source member, so
            // a member added to ARResponse must be listed here or the validation below fails.
            Mapper.CreateMap<ARRequest, ARResponse>()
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
                .ForMember(d => d.Version, o => o.MapFrom(s => s.Version))
                .ForMember(d => d.FPXCheckSumString, o => o.MapFrom(s => s.FPXCheckSumString))
                .ForMember(d => d.FPXCheckSum, o => o.MapFrom(s => s.FPXCheckSum))
                ;

            // Validation covers every map registered so far in the static Mapper, not just this
            // one, so an unmapped member in another mapper's map also throws here and the END line
            // is never written.
            Mapper.AssertConfigurationIsValid();

            WriteFpxLog("SvcHostRalvibex: ARResponseMapper.cs: InitializeMapper: END");
        }

        public static void WriteFpxLog(string log)
        {
            // Both FPXTraceLogs and LogPath must be present in appSettings, and tracing happens
            // only when FPXTraceLogs is exactly "Y", which is case-sensitive.
            if (ConfigurationManager.AppSettings["FPXTraceLogs"].ToString() == "Y")
            {
                // The path is joined by plain concatenation, so LogPath needs a trailing
                // separator; for example, a LogPath of "C:\Logs\" gives "C:\Logs\FPX\FPXLogs.txt".
                string logFile = ConfigurationManager.AppSettings["LogPath"].ToString() + @"FPX\FPXLogs.txt";

                using (StreamWriter writer = File.AppendText(logFile))
                {
                    // The stamp uses a 12-hour clock with AM/PM and minute resolution, so entries
                    // written within the same minute share one stamp.
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm tt") + " >>> " + log);
                    writer.Close();
                }
            }
        }
    }
}
