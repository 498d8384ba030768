/*
 * Queries an online address suggestion service and maps its JSON reply onto plain classes.
 * gta_FIAS posts the query text, reads the reply body, and lets Newtonsoft.Json fill
 * gta_ResultCollection, whose gta_Value items each carry a gta_Data of address parts and
 * identifiers matched to JSON keys by field name. An empty reply is replaced by one placeholder
 * item. Find hands the result to TextChangedEvent subscribers, FindFias returns it, and
 * GetFlatFIAS waits on FindFias while pumping UI messages to pick out one flat's identifier.
 */
using System;
using System.Text;
using alvaVel;
using xmlControl;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace kiCommonType
{
  public class gta_ResultCollection
  {
    public gta_Value[] suggestions;
  }

  public class gta_Value
  {
    public string value;
    public string unrestricted_value;
    public gta_Data data;

    public override string ToString()
    {
      string type = "";
      if (data.flat_fias_id != null)                                  type = "Квартира/Комната ";
      else if(data.house_fias_id != null)                             type = "Дом/Строение     ";
      else if (data.stead_fias_id != null)                            type = "Земельный участок";

      return String.Format("{0}", value, type);

    }
  }
  /// <summary>
  /// Every field is a string, so numeric values such as the flat count or the level arrive as text,
  /// and keys absent from the reply stay null.
  /// </summary>
  public class gta_Data
  {
    public string postal_code;
    public string country;
    public string federal_district;
    public string region_fias_id;
    public string region_kladr_id;
    public string region_iso_code;
    public string region_with_type;
    public string region_type;
    public string region_type_full;
    public string region;
    public string area_fias_id;
    public string area_kladr_id;
    public string area_with_type;
    public string area_type;
    public string area_type_full;
    public string area;
    public string city_fias_id;
    public string city_kladr_id;
    public string city_with_type;
    public string city_type;
    public string city_type_full;
    public string city;
    public string city_area;
    public string city_district_fias_id;
    public string city_district_kladr_id;
    public string city_district_with_type;
    public string city_district_type;
    public string city_district_type_full;
    public string city_district;
    public string settlement_fias_id;
    public string settlement_kladr_id;
    public string settlement_with_type;
    public string settlement_type;
    public string settlement_type_full;
    public string settlement;
    public string street_fias_id;
    public string street_kladr_id;
    public string street_with_type;
    public string street_type;
    public string street_type_full;
    public string street;
    public string stead_fias_id;
    public string stead_cadnum;
    public string stead_type;
    public string stead_type_full;
    public string stead;
    public string house_fias_id;
    public string house_kladr_id;
    public string house_cadnum;
    public string house_flat_count;
    public string house_type;
    public string house_type_full;
    public string house;
    public string block_type;
    public string block_type_full;
    public string block;
    public string entrance;
    public string floor;
    public string flat_fias_id;
    public string flat_cadnum;
    public string flat_type;
    public string flat_type_full;
    public string flat;
    public string room_fias_id;
    public string room_cadnum;
    public string room_type;
    public string room_type_full;
    public string room;
    public string fias_id;
    public string fias_code;
    public string fias_level;
    public string fias_actuality_state;
    public string kladr_id;
    public string okato;
    public string oktmo;

    /// <summary>
    /// Returns the KLADR identifier of the most specific level that has one, checking street, then
    /// settlement, city, area and finally region. For example, with street and settlement empty and
    /// city set, the city id is returned. The region id is returned as is, even when it is null or
    /// empty, and the house id is never consulted.
    /// </summary>
    public string getKLADR()
    {
      if (!String.IsNullOrEmpty(street_kladr_id))        return street_kladr_id;
      else if (!String.IsNullOrEmpty(settlement_kladr_id)) return settlement_kladr_id;
      else if (!String.IsNullOrEmpty(city_kladr_id))       return city_kladr_id;
      else if (!String.IsNullOrEmpty(area_kladr_id))       return area_kladr_id;
      else                                                 return region_kladr_id;
     

    }
  }
  public class gta_FIAS
  {
    #region TextChangedEvent

    public delegate void gkoTextChangedEvent(gta_ResultCollection data);

    public event gkoTextChangedEvent TextChangedEvent;

    /// <summary>
    /// The null check skips the call when nobody has subscribed, since invoking a null event would
    /// throw.
    /// </summary>
    protected virtual void OnTextChangedEvent(gta_ResultCollection data)
    {
      if (TextChangedEvent != null) TextChangedEvent(data);
    }

    #endregion
    /// <summary>
    /// Sends the address query and passes the parsed collection to TextChangedEvent handlers
    /// instead of returning it. When awaited from the UI thread, the continuations, and so the
    /// handlers, run back on that thread.
    /// </summary>
    public async Task Find(string adress,
      bool house, bool flat, bool stead)
    {
      // OR-ing adds TLS 1.2 to the allowed protocols for the whole process without dropping those
      // already enabled.
      ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
      HttpClient client = new HttpClient();
      // Authorization uses the Token scheme followed by the key, and the Accept header asks for a
      // JSON reply.
      client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Token", "YOUR_DADATA_API_TOKEN");
      client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

      var request = new HttpRequestMessage(HttpMethod.Post,
          "https://suggestions.dadata.ru/suggestions/api/4_1/rs/suggest/address");
      // The body is a JSON object with count set to the string 20 and query set to the address
      // with every double quote removed. Replace throws if adress is null.
      request.Content = new StringContent(JsonConvert.SerializeObject(new { count = "20", query = adress.Replace("\"", "") }),
          Encoding.UTF8,
          "application/json");//CONTENT-TYPE header

      var response = await client.SendAsync(request);
      var responseContent = response.Content;

      string answer = string.Empty;

      using (var reader = new System.IO.StreamReader(await responseContent.ReadAsStreamAsync()))
      {
        answer = await reader.ReadToEndAsync();
      }


      var build = JsonConvert.DeserializeObject<gta_ResultCollection>(answer);

      // An empty array is replaced by one placeholder item carrying a not-found message and an
      // empty fias_id, so handlers get at least one entry. Its flat, house and plot ids stay null.
      if (build.suggestions.Length == 0)
      {
        gta_Value item = new gta_Value();
        item.value = "Данные не найдены";
        
        item.data = new gta_Data();
        item.data.fias_id = string.Empty;

        build.suggestions = new gta_Value[] { item };
      }
      OnTextChangedEvent(build);
    }
    /// <summary>
    /// Sends the same request with the same placeholder handling as Find, but returns the
    /// collection to the caller rather than raising the event.
    /// </summary>
    public static async Task<gta_ResultCollection> FindFias(string adress)
    {
      ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
      HttpClient client = new HttpClient();
      client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Token", "YOUR_DADATA_API_TOKEN");
      client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

      var request = new HttpRequestMessage(HttpMethod.Post,
          "https://suggestions.dadata.ru/suggestions/api/4_1/rs/suggest/address");
      request.Content = new StringContent(JsonConvert.SerializeObject(new { count = "20", query = adress.Replace("\"", "") }),
          Encoding.UTF8,
          "application/json");//CONTENT-TYPE header

      var response = await client.SendAsync(request);
      var responseContent = response.Content;

      string answer = string.Empty;

      using (var reader = new System.IO.StreamReader(await responseContent.ReadAsStreamAsync()))
      {
        answer = await reader.ReadToEndAsync();
       }


      var build = JsonConvert.DeserializeObject<gta_ResultCollection>(answer);

      if (build.suggestions.Length == 0)
      {
        gta_Value item = new gta_Value();
        item.value = "Данные не найдены";

        item.data = new gta_Data();
        item.data.fias_id = string.Empty;

        build.suggestions = new gta_Value[] { item };
      }
      return build;
    }
    public static string GetFlatFIAS(string adress,string num)
    {
      // FindFias runs until its first await and then hands back a task that is still pending.
      Task<gta_ResultCollection> task = gta_FIAS.FindFias(adress);

      // Polling with DoEvents instead of blocking lets the FindFias continuations, which are
      // posted back to this thread when it is a UI thread, actually run. A plain Wait here would
      // deadlock in that case.
      while (!task.IsCanceled && !task.IsCompleted && !task.IsFaulted)
      {
        Application.DoEvents();
      }
      // On a network or parsing failure, the user is told the FIAS service is unavailable and
      // asked to check the connection or enter the data by hand, and an empty string is returned.
      if (task.IsFaulted || task.IsCanceled)
      {
      System.Windows.Forms.MessageBox.Show("Сервис получения ФИАС недоступен."+System.Environment.NewLine+
        "Проверьте соединение с Интернет или введите данные вручную.");
        return "";
      }
      gta_ResultCollection t = task.Result;
      if (t.suggestions != null)
      {
        // Returns the flat_fias_id of the first suggestion that has one and whose flat text equals
        // num exactly. For num "12", an item with flat "12" matches but "12а" does not. The
        // placeholder item never matches, so an empty string means no match.
        foreach (gta_Value item in t.suggestions)
        {
          if (item.data.flat_fias_id != null)
            if (item.data.flat == num)
            {
              return item.data.flat_fias_id;
            }
        }
      }
      return "";
    }
  }
}
