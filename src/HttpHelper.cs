/*
 * Sends the adapters' HTTP requests. One cookie container serves every request, so that the site's
 * cookies go back to it, and after a login the token header goes with every request. A network
 * error or an HTTP error status throws WebException to the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace IntelligentPlanning
{
    public static class HttpHelper
    {
        private static readonly CookieContainer Cookies = new CookieContainer();

        /// <summary>
        /// The name of the token header; no token header is sent while it is empty.
        /// </summary>
        public static string BetsTokenKey { get; set; }

        public static string BetsTokenValue { get; set; }

        /// <summary>
        /// Sends the request and reads the answer, in pEncoding, into pResponse. Non-empty pData goes
        /// as a JSON body. pKeepAlive, pAccept and pIsBets show no behaviour in any caller and do
        /// nothing.
        /// </summary>
        public static void GetResponse1(ref string pResponse, string pUrl, string pMethod, string pData, string pReferer, int pTimeOut, string pEncoding, bool pKeepAlive, string pAccept, bool pIsBets)
        {
            Encoding encoding = Encoding.GetEncoding(pEncoding);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pUrl);
            request.Method = pMethod;
            request.Referer = pReferer;
            request.Timeout = pTimeOut;
            request.CookieContainer = Cookies;
            if (!string.IsNullOrEmpty(BetsTokenKey))
            {
                request.Headers[BetsTokenKey] = BetsTokenValue;
            }
            if (!string.IsNullOrEmpty(pData))
            {
                byte[] body = encoding.GetBytes(pData);
                request.ContentType = "application/json";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                pResponse = reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Copies the cookies held for pFromUrl, and not already in the scope of pToUrl, into that
        /// scope.
        /// </summary>
        public static void ConvertCookie(string pFromUrl, string pToUrl)
        {
            Uri to = new Uri(pToUrl);
            foreach (Cookie cookie in Cookies.GetCookies(new Uri(pFromUrl)))
            {
                if (!to.AbsolutePath.StartsWith(cookie.Path, StringComparison.Ordinal))
                {
                    Cookies.Add(to, new Cookie(cookie.Name, cookie.Value, to.AbsolutePath));
                }
            }
        }
    }
}
