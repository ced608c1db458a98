/*
 * Reports whether a string fetched through StringLookup deserializes into a DataSet with Json.NET;
 * any exception during deserialization makes the result false, otherwise true.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Windows.Forms;

internal sealed class JsonDataSetValidator
{
    public static bool IsValidJson()
    {
        bool pk = false;
        string str1 = StringLookup.alk(-374811538);

        try
        {
            var o = JsonConvert.DeserializeObject<DataSet>(str1);
            pk = true;
        }
        catch (Exception)
        {
            pk = false;
        }
        return pk;

    }
}
