using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace DalviTraModel
{
    /// <summary>
    /// The service's answer: {"code":0,"msg":"","data":...}; code 0 is success.
    /// </summary>
    public class ResultData
    {
        public int code { get; set; }
        public string msg { get; set; }
        public JToken data { get; set; }

        public List<T> GetListData<T>()
        {
            return data.ToObject<List<T>>();
        }
    }
}
