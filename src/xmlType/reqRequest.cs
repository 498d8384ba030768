/*
 * Pairs a request's title record with its statement. GetRequests and GetRequest wrap existing
 * titles and leave Statement unset (null). AddNew creates a title for AllParamItem.UserId and then
 * loads the statement by the new request id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace xmlType
{
    public class reqRequest
    {
        public reqTitleItem Title;
        public reqStatementItem Statement;

        public reqRequest(reqTitleItem title)
        {
            Title = title;
        }

        /// <summary>
        /// получить список запросов
        /// </summary>
        /// <returns></returns>
        public static reqRequest[] GetRequests()
        {
            List<reqRequest> rqs = new List<reqRequest>();
            reqTitleItem[] titles = reqTitleItem.TitleGets(AllParamItem.UserId);
            foreach (reqTitleItem title in titles)
            {
                rqs.Add(new reqRequest(title));
            }
            return rqs.ToArray();
        }

        /// <summary>
        /// получить запрос
        /// </summary>
        /// <returns></returns>
        public static reqRequest GetRequest(long id_request)
        {
            return new reqRequest(reqTitleItem.TitleGet(id_request));
        }

        /// <summary>
        /// Добавляет новый запрос и соответствующие записи титульника и заявления
        /// </summary>
        /// <returns></returns>
        public static reqRequest AddNew()
        {
            reqRequest res = new reqRequest(reqTitleItem.TitleAdd(AllParamItem.UserId));
            // This must run after TitleAdd, because it needs the Id_Request that the new title
            // carries.
            res.Statement = reqStatementItem.StatementGet(res.Title.Id_Request);
            return res;
        }
    }
}
