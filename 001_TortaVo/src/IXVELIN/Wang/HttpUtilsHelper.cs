/*
 * Keeps a local menu database in step with a remote shop platform's open API. Each public method
 * builds a JSON request as text, signs it, sends it through HttpPost and reads the `error` or
 * `result` field of the reply. Each signed call takes one timestamp from GetTimeStamp. It feeds
 * the action name, the token, the parameters in alphabetical key order and the secret into sha1s,
 * and puts that same timestamp in `metas`. Local categories are linked to remote ones through the
 * remote `description`, and dishes through an `extendCode` made of the menu id plus the spec id.
 * SetGoodsGuqing chains the two lookups; UpdateElemeGoods reads TBMenuList and TBMenuSpeck, may
 * upload a thumbnail, then sends the whole item.
 */
namespace TortaVo.IXVELIN.Wang
{
    using TortaVo.Common.Function;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;

    /// <summary>
    /// Stateless helpers: credentials, shop id and token come from the static ParamInfo fields on
    /// every call, so nothing is cached between requests.
    /// </summary>
    public static class HttpUtilsHelper
    {
        /// <summary>
        /// Sends a GET request and returns the whole body decoded as UTF-8; network or HTTP errors
        /// surface as exceptions from GetResponse.
        /// </summary>
        public static string HttpGet(string Url, string postDataStr)
        {
            // The "?" is added only when the query text differs from "", so an empty query leaves
            // the URL untouched, while a null query still gets a trailing "?".
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + ((postDataStr == "") ? "" : "?") + postDataStr);
            request.Method = "GET";
            request.ContentType = "text/html;charset=UTF-8";
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
            string retString = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            myResponseStream.Close();
            return retString;
        }

        /// <summary>
        /// Posts the string as a UTF-8 JSON body and returns the reply text. ContentLength is the
        /// byte count, not the character count, so multi-byte text is measured correctly.
        /// </summary>
        public static string HttpPost(string Url, string postDataStr)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            string data = postDataStr;
            byte[] bs = Encoding.UTF8.GetBytes(data);
            request.ContentLength = bs.Length;
            Stream os = request.GetRequestStream();
            os.Write(bs, 0, bs.Length);
            os.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            string readLine = "";
            string retString = "";
            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8);
            // The reply is rebuilt line by line with "\r\n" after each line, so a non-empty reply
            // always ends in a line break; the JSON parsers used by callers accept that trailing
            // whitespace.
            while ((readLine = myStreamReader.ReadLine()) != null)
            {
                retString = retString + readLine + "\r\n";
            }
            return retString;
        }

        public static string AddElemeGoods(string mid, string categoriId)
        {
            return "";
        }
        /// <summary>
        /// Overwrites a remote item with the local dish and its specs. It returns "0" on success,
        /// or the platform's error message. `job` must be the remote item as returned by
        /// GetElemeGoodsId, carrying `id`, `categoryId`, `name` and `specs`.
        /// </summary>
        public static string UpdateElemeGoods(string mid, JObject job)
        {
            
            string res = "0";
            string categoriId = "";
            // Only the first row is read below, so `mid` must match an existing TBMenuList row, or
            // Rows[0] throws.
            DataTable dataTable = SqlHelper.ExecuteTables("select MenuImage,IsMCount,(select ClassName0 from TBMenuClass where ClassID=TBMenuList.ClassID) ClassName,MenuName0,MenuID,OrderID,(select UnitName0 from TBUnit where UnitID=TBMenuList.UnitID) UnitName from TBMenuList where MenuID='" + (mid ?? "").Replace("'", "''") + "'");
            String timestamp = GetTimeStamp();
            String t_ms = "";
            // A dish with no stored photo uploads none and is updated with an empty imageHash.
            if (dataTable.Rows[0]["MenuImage"] != DBNull.Value)
            {
                // The stored picture is stretched to a 480x480 thumbnail and sent as Base64 text,
                // which is both the signed value and the body value.
                string lsBase64 = Convert.ToBase64String(MakeThumbnailImage(convertImg((byte[])dataTable.Rows[0]["MenuImage"])));
                // The signing text quotes string values and leaves numbers bare, the same way the
                // body does; the Base64 image is part of the signed text.
                String signature = sha1s("eleme.file.uploadImage" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"image=\"" + lsBase64 + "\"timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
                String Json = "{";
                Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                Json = Json + "\"nop\":\"1.0.0\",";
                Json = Json + "\"metas\":{";
                Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                Json = Json + "\"timestamp\":" + timestamp + "";
                Json = Json + " },";
                Json = Json + "\"params\":{";
                Json = Json + "\"image\":\"" + lsBase64 + "\"";
                Json = Json + " },";
                Json = Json + "\"action\":\"eleme.file.uploadImage\",";
                Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                Json = Json + "\"signature\":\"" + signature + "\"";
                Json = Json + " }";
                string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
                JObject resultJson = JObject.Parse(result);
                // A null `error` token prints as an empty string, so "" means success. A failed
                // upload leaves `t_ms` empty and the update still goes ahead.
                if (resultJson["error"].ToString() == "")
                {
                    t_ms = resultJson["result"].ToString();
                }
            }

            // A fresh timestamp is taken because the upload used its own. The value set here must
            // serve both the signature below and `metas`, so nothing may call GetTimeStamp again
            // in between.
            timestamp = GetTimeStamp();
            DataTable Specktable = SqlHelper.ExecuteTables("select * from TBMenuSpeck where menuID='" + (mid ?? "").Replace("'", "''") + "'");
            // Secc is the signing text for updateItem. Its `properties` part must match, character
            // for character, the JSON built into lsSql further down, or the signature will not
            // verify. Any change to one spec loop must be copied into the other.
            string Secc = "eleme.product.item.updateItem" +
                ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"" +
                "categoryId=" + job["categoryId"].ToString()
                + "itemId=" + job["id"].ToString() +
                "properties={" +
                "\"name\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\"," +
                "\"description\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\"," +
                "\"imageHash\":\"" + t_ms + "\"," +
                "\"specs\":[";
            // One spec entry is written per local TBMenuSpeck row. For each row, the remote spec
            // list is searched for a matching `specId`, and "0" means no match was found.
            for (int p = 0; p < Specktable.Rows.Count; p++)
            {
                string lspec = "0";
                JArray specs = (JArray)job["specs"];
                foreach (JObject spec in specs)
                {
                    // Remote specs with weight "0" are matched by name. Any other weight is
                    // compared with the local SpeckID, which is what this method writes into
                    // `weight`.
                    if (spec["weight"].ToString().Trim() == "0")
                    {
                        // A nameless remote spec matches only when the remote item's name equals
                        // the local dish name. That test does not depend on the current row, so it
                        // can match every row.
                        if (spec["name"].ToString().Trim() == "")
                        {
                            if (job["name"].ToString() == dataTable.Rows[0]["MenuName0"].ToString())
                            {
                                lspec = spec["specId"].ToString();
                                break;
                            }
                        }
                        else
                        {
                            // A named remote spec matches when its name equals either this row's
                            // SpeckName or the dish name.
                            if ((spec["name"].ToString() == Specktable.Rows[p]["SpeckName"].ToString()) || (spec["name"].ToString() == dataTable.Rows[0]["MenuName0"].ToString()))
                            {
                                lspec = spec["specId"].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Example: local SpeckID "34" and a remote spec with weight "34" and
                        // specId 777 give lspec "777", so the entry starts with "specId":777.
                        if (spec["weight"].ToString() == Specktable.Rows[p]["SpeckID"].ToString())
                        {
                            lspec = spec["specId"].ToString();
                            break;
                        }
                    }
                }
                Secc += "{";
                // When no remote spec matched, the entry is sent without `specId`.
                if (lspec!= "0")
                {
                    Secc += "\"specId\":" + lspec + ",";
                }
                // A blank spec name falls back to the dish name, so a single unnamed spec shows
                // under the dish's own name.
                if (Specktable.Rows[p]["SpeckName"].ToString().Trim() == "")
                {
                    Secc += "\"name\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\",";
                }
                else
                {
                    Secc += "\"name\":\"" + Specktable.Rows[p]["SpeckName"].ToString() + "\",";
                }
                // Price comes from WPrice and packing fee from IsMCount. Stock is fixed at 9999 of
                // 10000 and the item is on shelf. `extendCode` is mid + SpeckID, which is the
                // pattern GetElemeGoodsId looks for later.
                Secc+="\"price\":" + Specktable.Rows[p]["WPrice"].ToString() + "," +
                    "\"stock\":9999,\"maxStock\":10000," +
                    "\"packingFee\":" + dataTable.Rows[0]["IsMCount"].ToString() + "," +
                    "\"onShelf\":1,\"extendCode\":\"" + mid + Specktable.Rows[p]["SpeckID"].ToString() + "\"," +
                    "\"barCode\":\"\"," +
                    "\"weight\":" + Specktable.Rows[p]["SpeckID"].ToString()+"," +
                    "\"activityLevel\":0";

                // The comma is left off after the last entry; with no spec rows the array stays
                // empty, as "[]".
                if (p == Specktable.Rows.Count - 1)
                {
                    Secc += "}";
                }
                else
                {
                    Secc += "},";
                }
            }
            Secc += "]";
            Secc += "}";
            // The timestamp and then the secret close the signing text, after `properties` in
            // alphabetical key order.
            Secc += "timestamp=" + timestamp + ParamInfo.ELEME_SECRET;
            // sha1s already returns upper-case hex, so ToUpper leaves the value unchanged.
            string sec2 = sha1s(Secc).ToUpper();
            string lsSql = "{";
            lsSql += "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            lsSql += "\"nop\":\"1.0.0\",";
            lsSql += "\"metas\":{";
            lsSql += "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            lsSql += "\"timestamp\":" + timestamp + "";
            lsSql += " },";
            lsSql += "\"params\":{";
            lsSql += "\"itemId\":" + job["id"].ToString() + ",";
            lsSql += "\"categoryId\":" + job["categoryId"].ToString() + ",";
            lsSql += "\"properties\":{" +
                "\"name\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\"," +
                "\"description\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\"," +
                "\"imageHash\":\"" + t_ms + "\"," +
                "\"specs\":[";
            // This loop must produce exactly the same spec text as the loop that built Secc,
            // because the signature covers it.
            for (int p = 0; p < Specktable.Rows.Count; p++)
            {
                string lspec = "0";
                JArray specs = (JArray)job["specs"];
                foreach (JObject spec in specs)
                {
                    if (spec["weight"].ToString().Trim() == "0")
                    {
                        if (spec["name"].ToString().Trim() == "")
                        {
                            if (job["name"].ToString() == dataTable.Rows[0]["MenuName0"].ToString())
                            {
                                lspec = spec["specId"].ToString();
                                break;
                            }
                        }
                        else
                        {
                            if ((spec["name"].ToString() == Specktable.Rows[p]["SpeckName"].ToString()) || (spec["name"].ToString() == dataTable.Rows[0]["MenuName0"].ToString()))
                            {
                                lspec = spec["specId"].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (spec["weight"].ToString() == Specktable.Rows[p]["SpeckID"].ToString())
                        {
                            lspec = spec["specId"].ToString();
                            break;
                        }
                    }
                }
                lsSql +="{";
                if (lspec != "0")
                {
                    lsSql += "\"specId\":" + lspec + ",";
                }
                if (Specktable.Rows[p]["SpeckName"].ToString().Trim() == "")
                {
                    lsSql += "\"name\":\"" + dataTable.Rows[0]["MenuName0"].ToString() + "\",";
                }
                else
                {
                    lsSql += "\"name\":\"" + Specktable.Rows[p]["SpeckName"].ToString() + "\",";
                }
                lsSql+="\"price\":" + Specktable.Rows[p]["WPrice"].ToString() + "," +
                    "\"stock\":9999,\"maxStock\":10000," +
                    "\"packingFee\":" + dataTable.Rows[0]["IsMCount"].ToString() + "," +
                    "\"onShelf\":1,\"extendCode\":\"" + mid + Specktable.Rows[p]["SpeckID"].ToString() + "\"," +
                    "\"barCode\":\"\"," +
                    "\"weight\":" + Specktable.Rows[p]["SpeckID"].ToString()+"," +
                    "\"activityLevel\":0";

                if (p == Specktable.Rows.Count - 1)
                {
                    lsSql += "}";
                }
                else
                {
                    lsSql += "},";
                }
            }
            lsSql += "]";
            lsSql += "}";
            lsSql += "},";
            lsSql += "\"action\":\"eleme.product.item.updateItem\",";
            lsSql += "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            lsSql += "\"signature\":\"" + sec2 + "\"";
            lsSql += "}";
            string retmess = HttpPost("https://open-api.shop.ele.me/api/v1", lsSql);
            JObject pubInfo = JObject.Parse(retmess);
            // A non-empty `error` replaces "0" with the platform's message text.
            if (pubInfo["error"].ToString() != "")
            {
                res = pubInfo["error"]["message"].ToString();
            }

            return res;
        }
        /// <summary>
        /// Removes a remote item by its numeric id. Returns "0" on success and "1" when the reply
        /// carries an error.
        /// </summary>
        public static string DeleteElemeGoods(string goodsId)
        {
            string res = "0";
            string timestamp = GetTimeStamp();
            // `goodsId` is signed and sent without quotes, so it must be numeric text.
            String signature = sha1s("eleme.product.item.removeItem" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"itemId=" + goodsId + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"itemId\":" + goodsId;
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.item.removeItem\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);
            if (resultJson["error"].ToString() != "")
            {
                res = resultJson["error"]["message"].ToString();
                res = "1";
            }

            return res;
        }
        /// <summary>
        /// Creates a remote category in the configured shop. The local category id goes into
        /// `description`, which is the link GetElemeCategoriId searches later. Returns "0" or the
        /// error message.
        /// </summary>
        public static string AddElemeCategori(string categoriId, string categoriNm)
        {
            string res = "0";
            string timestamp = GetTimeStamp();
            // Keys in the signing text follow alphabetical order: app_key, description, name,
            // shopId, timestamp.
            String signature = sha1s("eleme.product.category.createCategory" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"description=\"" + categoriId + "\"name=\"" + categoriNm + "\"shopId=" + ParamInfo.ELEME_SHOPID + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"shopId\":" + ParamInfo.ELEME_SHOPID + ",";
            Json = Json + "\"name\":\"" + categoriNm + "\",";
            Json = Json + "\"description\":\"" + categoriId + "\"";
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.category.createCategory\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);
            if (resultJson["error"].ToString() != "")
            {
                res = resultJson["error"]["message"].ToString();
            }

            return res;
        }

        /// <summary>
        /// Renames remote category `eId` and rewrites its description with `mid`, so the local-id
        /// link is kept as long as `mid` is the local category id.
        /// </summary>
        public static string UpdateElemeCategori(string eId, string mid, string categoriNm)
        {
            string res = "0";
            String timestamp = GetTimeStamp();
            String signature = sha1s("eleme.product.category.updateCategory" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"categoryId=" + eId + "description=\"" + mid + "\"name=\"" + categoriNm + "\"timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"categoryId\":" + eId + ",";
            Json = Json + "\"name\":\"" + categoriNm + "\",";
            Json = Json + "\"description\":\"" + mid + "\"";
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.category.updateCategory\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);
            if (resultJson["error"].ToString() != "")
            {
                res = resultJson["error"]["message"].ToString();
            }

            return res;
        }

        /// <summary>
        /// Deletes remote category `eId`; returns "0" or the platform's error message.
        /// </summary>
        public static string DeleteElemeCategori(string eId)
        {
            string res = "0";
            String timestamp = GetTimeStamp();
            String signature = sha1s("eleme.product.category.removeCategory" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"categoryId=" + eId + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"categoryId\":" + eId;
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.category.removeCategory\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);
            if (resultJson["error"].ToString() != "")
            {
                res = resultJson["error"]["message"].ToString();
            }

            return res;
        }

        /// <summary>
        /// Lists the shop's remote categories and returns the id of the first whose description
        /// equals the local id `mId`. It returns "" when the list is empty or nothing matches.
        /// </summary>
        public static string GetElemeCategoriId(string mId)
        {
            string res = "";
            string timestamp = GetTimeStamp();
            String signature = sha1s("eleme.product.category.getShopCategories" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"shopId=" + ParamInfo.ELEME_SHOPID + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"shopId\":" + ParamInfo.ELEME_SHOPID;
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.category.getShopCategories\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);

            // A missing or null `result` prints as "", which ends the lookup early with "".
            if (resultJson["result"].ToString() == "")
            {
                return "";
            }
            JArray jianer = (JArray)resultJson["result"];
            for (int i = 0; i < jianer.Count; i++)
            {
                JObject nnames = (JObject)jianer[i];
                // Matching is exact string equality, so a description written with different text
                // never matches.
                if (nnames["description"].ToString() == mId)
                {
                    res = nnames["id"].ToString();
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Fetches the items of remote category `cartegoriId` and returns the one that belongs to
        /// local dish `mid` (name `mmn`), or null.
        /// </summary>
        public static JObject GetElemeGoodsId(string cartegoriId, string mid, string mmn)
        {
            JObject rt = null;
            string timestamp = GetTimeStamp();
            String signature = sha1s("eleme.product.item.getItemsByCategoryId" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"categoryId=" + cartegoriId + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
            String Json = "{";
            Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            Json = Json + "\"nop\":\"1.0.0\",";
            Json = Json + "\"metas\":{";
            Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            Json = Json + "\"timestamp\":" + timestamp + "";
            Json = Json + " },";
            Json = Json + "\"params\":{";
            Json = Json + "\"categoryId\":" + cartegoriId;
            Json = Json + " },";
            Json = Json + "\"action\":\"eleme.product.item.getItemsByCategoryId\",";
            Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
            Json = Json + "\"signature\":\"" + signature + "\"";
            Json = Json + " }";
            string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
            JObject resultJson = JObject.Parse(result);

            // `result` is an object keyed by item id; it is re-parsed and turned into a dictionary
            // so that the item objects can be walked.
            JObject sameday = JObject.Parse(resultJson["result"].ToString());
            Dictionary<string, JObject> attributeMap = sameday.ToObject<Dictionary<string, JObject>>();
            foreach (JObject daa in attributeMap.Values)
            {
                JArray specs = (JArray)daa["specs"];
                // Only the first spec is looked at. An empty extendCode means the item carries no
                // local code, so the item name is compared instead.
                if (((JObject)specs[0])["extendCode"].ToString().Trim() == "")
                {
                    // Name matches do not stop the loop, so the last item with that name wins
                    // unless a later code match breaks out first.
                    if (daa["name"].ToString() == mmn)
                    {
                        rt = daa;
                    }
                }
                else
                {
                    // UpdateElemeGoods writes extendCode as mid + SpeckID and weight as SpeckID, so
                    // the code is compared with mid followed by the spec's weight.
                    // Example: mid "M12" with SpeckID "34" gives "M1234", matched as "M12" + "34".
                    if (((JObject)specs[0])["extendCode"].ToString() == mid + ((JObject)specs[0])["weight"].ToString())
                    {
                        rt = daa;
                        break;
                    }
                }
            }

            return rt;
        }
        /// <summary>
        /// Marks a dish sold out or back in stock on the platform. `flg` "0" clears stock and any
        /// other value refills it. Returns "" on success, the platform's error message, or a fixed
        /// message when either lookup fails.
        /// </summary>
        public static string SetGoodsGuqing(string cid,string mid,string mmn,string flg)
        {
            // `cid` arrives as the local category id and is replaced by the remote id found
            // through the description link.
            cid = GetElemeCategoriId(cid);
            if (cid == "")
            {
                return "获取商品分类失败！";
            }

            JObject daa = GetElemeGoodsId(cid, mid, mmn);
            if (daa==null)
            {
                return "获取商品代码失败！";
            }

            JArray specs = (JArray)daa["specs"];
            // Builds the JSON array of all spec ids of the item. Example: specs 11 and 12 give
            // "[11,12," and then, after the trailing comma is cut, "[11,12]".
            string sids = "[";
            foreach (JObject spec in specs)
            {
                sids += spec["specId"].ToString() + ",";
            }
            sids = sids.Substring(0,sids.Length-1) + "]";
            String reso = "";
            if (flg=="0")
            {
                String timestamp = GetTimeStamp();
                // The signing text holds `specIds` exactly as it appears in the body, with one
                // object for this item listing all of its spec ids.
                String signature = sha1s("eleme.product.item.batchClearStock" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"specIds=[{\"itemId\":" + daa["id"].ToString()+ ",\"itemSpecIds\":" + sids + "}]timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
                String Json = "{";
                Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                Json = Json + "\"nop\":\"1.0.0\",";
                Json = Json + "\"metas\":{";
                Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                Json = Json + "\"timestamp\":" + timestamp + "";
                Json = Json + " },";
                Json = Json + "\"params\":{";
                Json = Json + "\"specIds\":[";
                Json = Json + " {";
                Json = Json + "\"itemId\":" + daa["id"].ToString()+ ",";
                Json = Json + "\"itemSpecIds\":" + sids + "";
                Json = Json + " }";
                Json = Json + " ]";
                Json = Json + " },";
                Json = Json + "\"action\":\"eleme.product.item.batchClearStock\",";
                Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                Json = Json + "\"signature\":\"" + signature + "\"";
                Json = Json + " }";
                string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
                JObject resultJson = JObject.Parse(result);
                if (resultJson["error"].ToString() != "")
                {
                    reso = resultJson["error"]["message"].ToString();
                }

                return reso;
            }
            else
            {
                // Same request as the clear branch, except that the action is batchFillStock, in
                // both the signature and the body.
                String timestamp = GetTimeStamp();
                String signature = sha1s("eleme.product.item.batchFillStock" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"specIds=[{\"itemId\":" + daa["id"].ToString()+ ",\"itemSpecIds\":" + sids + "}]timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();
                String Json = "{";
                Json = Json + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                Json = Json + "\"nop\":\"1.0.0\",";
                Json = Json + "\"metas\":{";
                Json = Json + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                Json = Json + "\"timestamp\":" + timestamp + "";
                Json = Json + " },";
                Json = Json + "\"params\":{";
                Json = Json + "\"specIds\":[";
                Json = Json + " {";
                Json = Json + "\"itemId\":" + daa["id"].ToString()+ ",";
                Json = Json + "\"itemSpecIds\":" + sids + "";
                Json = Json + " }";
                Json = Json + " ]";
                Json = Json + " },";
                Json = Json + "\"action\":\"eleme.product.item.batchFillStock\",";
                Json = Json + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                Json = Json + "\"signature\":\"" + signature + "\"";
                Json = Json + " }";
                string result = Wang.HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", Json);
                JObject resultJson = JObject.Parse(result);
                if (resultJson["error"].ToString() != "")
                {
                    reso = resultJson["error"]["message"].ToString();
                }

                return reso;
            }
        }
        /// <summary>
        /// Stretches the image to exactly 480x480 without keeping its aspect ratio. It saves the
        /// result in the source's own format and returns the encoded bytes. The passed image is
        /// disposed here, so callers must not use it afterwards.
        /// </summary>
        private static byte[] MakeThumbnailImage(Image oldImg)
        {
            Image imgPhoto = oldImg;

            Size size = new Size();
            size.Height = 480;
            size.Width = 480;

            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                Graphics graphic = Graphics.FromImage(bitmap);
                graphic.InterpolationMode = InterpolationMode.High;
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                // A transparent clear only survives when the format has an alpha channel; in any
                // case the draw below covers the whole bitmap.
                graphic.Clear(Color.Transparent);

                graphic.DrawImage(imgPhoto, new Rectangle(0, 0, size.Width, size.Height));
                MemoryStream stream = new MemoryStream();
                // RawFormat keeps the encoding of the picture as it was stored, so JPEG input
                // gives JPEG output.
                bitmap.Save(stream, oldImg.RawFormat);
                byte[] data = new byte[stream.Length];
                stream.Position = 0;
                stream.Read(data, 0, Convert.ToInt32(stream.Length));
                stream.Close();
                return data;
            }
            finally
            {
                oldImg.Dispose();
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Fits width and height inside the maximum box while keeping the aspect ratio, and never
        /// enlarges. Example: 1000x500 in 480x480 gives a ratio of 2, above 1, so factor 1000/480
        /// scales to 480x240. Sizes already inside the box come back unchanged.
        /// </summary>
        private static Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            decimal MAX_WIDTH = (decimal)maxWidth;
            decimal MAX_HEIGHT = (decimal)maxHeight;
            decimal ASPECT_RATIO = MAX_WIDTH / MAX_HEIGHT;

            int newWidth, newHeight;
            decimal originalWidth = (decimal)width;
            decimal originalHeight = (decimal)height;

            if (originalWidth > MAX_WIDTH || originalHeight > MAX_HEIGHT)
            {
                decimal factor;
                // determine the largest factor 
                if (originalWidth / originalHeight > ASPECT_RATIO)
                {
                    factor = originalWidth / MAX_WIDTH;
                    newWidth = Convert.ToInt32(originalWidth / factor);
                    newHeight = Convert.ToInt32(originalHeight / factor);
                }
                else
                {
                    factor = originalHeight / MAX_HEIGHT;
                    newWidth = Convert.ToInt32(originalWidth / factor);
                    newHeight = Convert.ToInt32(originalHeight / factor);
                }
            }
            else
            {
                newWidth = width;
                newHeight = height;
            }
            return new Size(newWidth, newHeight);
        }
        /// <summary>
        /// Despite the name, this hashes the UTF-8 bytes with MD5 and returns 32 upper-case hex
        /// characters with the dashes of BitConverter removed. Each request signature depends on
        /// this exact output.
        /// </summary>
        public static string sha1s(string str)
        {
            byte[] password = Encoding.UTF8.GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bPass = md5.ComputeHash(password);
            return BitConverter.ToString(bPass).Replace("-", "");
        }
        /// <summary>
        /// Returns whole seconds since 1970-01-01 UTC as text. Convert.ToInt64 rounds the
        /// fractional seconds to the nearest value instead of truncating them.
        /// </summary>
        public static string GetTimeStamp()
        {
            return Convert.ToInt64(
                    (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds)
                    .ToString();
        }
        /// <summary>
        /// Decodes image bytes, such as a database blob, into an Image, with embedded colour
        /// management enabled.
        /// </summary>
        public static Image convertImg(byte[] datas)
        {
            // The stream is left open because a GDI+ Image built from a stream needs that stream
            // for its whole lifetime.
            MemoryStream ms = new MemoryStream(datas);
            Image i = Image.FromStream(ms, true);
            return i;
        }

    }
}
