/*
 * Generates a code for an entity by calling the "GetFlexCode" stored procedure. Name/value pairs
 * are first turned into a one-element XML string, which is sent with the document type, field,
 * entity ID and language code. The procedure's first result row comes back as a FlexCodeResultDTO.
 * Both GenerateFlexCode overloads return its FlexCode when ErrorCode is 0 and an empty string
 * otherwise; one builds a single MMTypeCode pair, the other takes the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business
{
    public class UtilityLogic
    {
        /// <summary>
        /// 生成Flex编码
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="codeField"></param>
        /// <param name="entityID"></param>
        /// <param name="languagecode"></param>
        /// <param name="mmTypeCode"></param>
        /// <returns></returns>
        public static string GenerateFlexCode(string tableName, string codeField, int entityID, string languagecode, string mmTypeCode)
        {
            var paralist = new List<FlexCodeParamDTO>();
            // The one pair passed for this overload, so the XML becomes `<root><param
            // MMTypeCode="..."/></root>`.
            var param = new FlexCodeParamDTO { Name = "MMTypeCode", Value = mmTypeCode };
            paralist.Add(param);
            var para = GetParamString(paralist);
            var result = GetFlexCode(tableName, codeField, entityID, languagecode, para);
            // A nonzero ErrorCode does not throw; callers see only an empty string.
            if (result.ErrorCode.Equals(0))
            {
                return result.FlexCode;
            }

            return string.Empty;
        }

        /// <summary>
        /// 生成Flex编码
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="codeField"></param>
        /// <param name="entityID"></param>
        /// <param name="languagecode"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GenerateFlexCode(string tableName, string codeField, int entityID, string languagecode, List<FlexCodeParamDTO> list)
        {
            var para = GetParamString(list);
            var result = GetFlexCode(tableName, codeField, entityID, languagecode, para);
            if (result.ErrorCode.Equals(0))
            {
                return result.FlexCode;
            }

            return string.Empty;
        }
        /// <summary>
        /// 获得参数列表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GetParamString(List<FlexCodeParamDTO> list)
        {
            var str = string.Empty;
            foreach (var item in list)
            {
                // Each pair is appended as an attribute with a leading space, e.g. (A,1),(B,2)
                // gives ` A="1" B="2"`.
                str = string.Format("{0} {1}=\"{2}\"", str, item.Name, item.Value);
            }
            // An empty list still yields `<root><param /></root>`.
            var templist = string.Format("<root><param {0}/></root>", str);
            return templist;
        }
        /// <summary>
        /// 生成Flex编码
        /// </summary>
        /// <param name="docTypeName"></param>
        /// <param name="fieldName"></param>
        /// <param name="entityID"></param>
        /// <param name="languagecode"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public static FlexCodeResultDTO GetFlexCode(string docTypeName, string fieldName, int entityID, string languagecode, string paramlist)
        {
            // Keys are the stored procedure's parameter names, so their exact spelling and case
            // must be kept.
            Dictionary<string, object> dic = new Dictionary<string, object>
            {
                {"DocTypeName", docTypeName}, {"FieldName", fieldName}, {"EntityID", entityID},{"languagecode", languagecode},{"paramlist",paramlist}
            };
            var flexcode = StoredProcedureHelper.Execute<FlexCodeResultDTO>("GetFlexCode", dic);
            // First() throws InvalidOperationException if the procedure returns no rows; any extra
            // rows are ignored.
            return flexcode.Items.First();
        }
    }
}
