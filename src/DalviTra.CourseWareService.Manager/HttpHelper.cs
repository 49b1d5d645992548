using DalviTraModel;
using GalaSoft.MvvmLight.Threading;
using Module.Core;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;

namespace DalviTra.CourseWareService.Manager
{
    /// <summary>
    /// Calls the courseware web service. Post blocks until the answer is read.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// The service's address, from the "CourseWareServiceAddress" setting of App.config.
        /// </summary>
        public static string ServiceAddress = ConfigurationManager.AppSettings["CourseWareServiceAddress"];

        /// <summary>
        /// Posts to the param's path. An answer with code 0 goes to success, anything else to error;
        /// showTips also shows the error to the user, onUIThread runs the callbacks on the UI thread.
        /// </summary>
        public static void Post(HttpParam param, Action<string, ResultData> success, Action<string> error, bool showTips, bool onUIThread)
        {
            string text = null, message;
            ResultData resultData = null;
            try
            {
                using (var client = new HttpClient())
                {
                    var response = client.PostAsync(ServiceAddress + param.Path, new StringContent(string.Empty)).Result;
                    text = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
                }
                resultData = JsonConvert.DeserializeObject<ResultData>(text);
                message = resultData?.msg;
            }
            catch (Exception e)
            {
                message = e.GetBaseException().Message;
            }
            Action callback;
            if (resultData != null && resultData.code == 0)
                callback = () => success(text, resultData);
            else
            {
                if (showTips)
                    TipManager.Tips(message);
                callback = () => error(message);
            }
            if (onUIThread)
                DispatcherHelper.CheckBeginInvokeOnUI(callback);
            else
                callback();
        }
    }
}
