/*
 * Picks the GDYL key by URL: a URL containing "yxtest1" gets the test key, and any other URL gets
 * the regular key.
 */
using System;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class YXYL : GDYL
    {

        public override string GetKey(string pUrl)
        {
            string key = "YOUR_YXYL_KEY";
            if (pUrl.Contains("yxtest1"))
            {
                key = "YOUR_YXYL_TEST_KEY";
            }
            return key;
        }
    }
}
