// Stand-in for the credit service: the token service's QueryCustomerInfo asked with the licence alone,
// GET <ChargeCreditTokenSrv_URI = .../QueryCustomerInfo/?L=><licence>, as QuadeVik.CheckCreditInfo
// (006, 013; used by 001, 006, 009, 013) calls it and reads it as ChargeCreditsResponse (Result,
// CustomerId, TotalCredits, TotalProductRecords, TotalPackageRecords).
// It answers with no credit: TotalCredits 0 (Result empty, the callers' success), or TE01 when no
// licence is given.
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Script.Serialization;

namespace ServiceStandIn
{
    public class CreditService : IServiceStandIn
    {
        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && TokenService.IsQueryCustomerInfoPath(path)
                && request.QueryString["P"] == null && request.QueryString["K"] == null;
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            string license = request.QueryString["L"];
            var response = new Dictionary<string, object>
            {
                { "Result", string.IsNullOrEmpty(license == null ? null : license.Trim()) ? "TE01" : "" },
                { "CustomerId", "" },
                { "TotalCredits", 0 },
                { "TotalProductRecords", 0 },
                { "TotalPackageRecords", 0 },
            };
            return new JavaScriptSerializer().Serialize(response);
        }
    }
}
