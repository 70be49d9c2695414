using System;
using System.Collections.Generic;

namespace Conciliacion.Zunify
{
    /// <summary>
    /// The Zunify API's answer: success, and data (the reply's data object, or its error object).
    /// </summary>
    public class ZunifyRespuesta
    {
        public Boolean success;
        public Dictionary<String, String> data;

        public ZunifyRespuesta(Boolean success, Dictionary<String, String> data)
        {
            this.success = success;
            this.data = data;
        }
    }
}
