/*
 * Downloads a URL over HTTP and returns the body as text. A single cookie container is shared
 * across calls, so cookies persist from one request to the next. The redirect setting is applied
 * to each request. After each successful fetch, the request, response, headers and response
 * cookies are kept for the caller to inspect. Callers set AllowAutoRedirect and add cookies before
 * calling GetContent, and read Headers or ResponseCookies afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Solrizo.Common
{
    /// <summary>
    /// HTML 浏览器类
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// 初始化 Browser 类的新实例
        /// </summary>
        public Browser()
        { }

        #region ... Properties ...

        /// <summary>
        /// Defaults to false, so redirects are not followed unless enabled before GetContent.
        /// </summary>
        private Boolean m_allowAutoRedirect = false;

        /// <summary>
        /// 获取或设置是否自动重定向
        /// </summary>
        public Boolean AllowAutoRedirect
        {
            get { return m_allowAutoRedirect; }
            set { m_allowAutoRedirect = value; }
        }

        private CookieContainer m_requestCookies = null;
        /// <summary>
        /// 获取或设置 Request Http Cookies
        /// </summary>
        public CookieContainer RequestCookies
        {
            // Created on first access, so AddCookie works without setup; assigning null makes the
            // next read create a fresh empty container.
            get
            {
                if (m_requestCookies == null)
                    m_requestCookies = new CookieContainer();
                return m_requestCookies;
            }

            set
            { m_requestCookies = value; }
        }

        /// <summary>
        /// 增加新的 Cookie
        /// </summary>
        /// <param name="name">有关新 Cookie 昵称</param>
        /// <param name="cookievalue">有关新 Cookie 的值</param>
        /// <param name="path">有关新 Cookie 的路径</param>
        /// <param name="domain">有关新 Cookie 的域</param>
        public void AddCookie(String name, String cookievalue, String path, String domain)
        {
            RequestCookies.Add(new Cookie(name, cookievalue, path, domain));
        }

        /// <summary>
        /// 增加新的 Cookie
        /// </summary>
        public void AddCookie(Cookie cookie)
        {
            RequestCookies.Add(cookie);
        }

        /// <summary>
        /// Stays null until a GetContent call completes.
        /// </summary>
        private CookieCollection m_responseCookies = null;
        /// <summary>
        /// 获取或设置 Response Http Cookies
        /// </summary>
        public CookieCollection ResponseCookies
        {
            get { return m_responseCookies; }
            set { m_responseCookies = value; }
        }
        #endregion

        #region ... Methods ...

        /// <summary>
        /// 返回了指定URL中的数据流
        /// </summary>
        /// <param name="url">远程 URL 地址</param>
        /// <returns></returns>
        public String GetContent(String url)
        {
            // The cast needs an http or https URL; other schemes make WebRequest.Create return a
            // type that fails the cast.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.AllowAutoRedirect = AllowAutoRedirect;
            // Attaching the shared container sends its cookies and stores cookies set by the
            // server for later requests.
            request.CookieContainer = RequestCookies;

            // Error statuses and network failures throw here, leaving the stored request,
            // response, headers and cookies from any earlier call unchanged.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            // The body is always decoded as gb2312, whatever charset the response declares.
            Encoding encode = System.Text.Encoding.GetEncoding("gb2312");
            StreamReader reader = new StreamReader(response.GetResponseStream(), encode);
            String ret = reader.ReadToEnd();

            reader.Close();
            response.Close();

            // Headers and cookies are copied after the stream is closed; only these collections
            // remain usable from the closed response.
            Headers = response.Headers;
            ResponseCookies = response.Cookies;

            m_request = request;
            m_response = response;

            return ret;
        }

        #endregion

        #region ... Other Properties ...

        /// <summary>
        /// Null until the first successful GetContent; the stored response is already closed, so
        /// its stream cannot be read again.
        /// </summary>
        private HttpWebRequest m_request = null;
        public HttpWebRequest Request
        {
            get { return m_request; }
        }

        private HttpWebResponse m_response = null;
        public HttpWebResponse Response
        {
            get { return m_response; }
        }

        private WebHeaderCollection m_headers = null;
        public WebHeaderCollection Headers
        {
            get { return m_headers; }
            set { m_headers = value; }
        }
        #endregion
    }
}
