/*
 * Holds a login request's user name, password, merchant ID and product ID, and converts it to and
 * from a LitJson object keyed by the field names. FromJsonData parses the numeric keys and always
 * returns 0.
 */
using LitJson;
using System;

namespace Common.Logic
{
	class CMsgToCSFromGC_AskLogin
	{
		public string pszUserName;

		public string pszUserPwd;

		public int n32MerchantID;//商户ID

		public UInt32 un32ProductID;//产品ID，创建代理账号时生成的唯一标识(可以在代理后台查看);    微信平台：9999
			
		public JsonData ToJsonData()
		{
			JsonData cjsonData = new JsonData();
			cjsonData["pszUserName"] = pszUserName;
			cjsonData["pszUserPwd"] = pszUserPwd;
			cjsonData["n32MerchantID"] = n32MerchantID;
			// JsonData has no implicit conversion from uint, so the value goes in as long, which
			// holds the full 0 to 4294967295 range.
			cjsonData["un32ProductID"] = (long)un32ProductID;
			return cjsonData;
		}

		public Int32 FromJsonData(JsonData pcJsonData)
		{
			pszUserName = pcJsonData["pszUserName"].ToString();
			pszUserPwd = pcJsonData["pszUserPwd"].ToString();
			n32MerchantID = Int32.Parse(pcJsonData["n32MerchantID"].ToString());
			un32ProductID = UInt32.Parse(pcJsonData["un32ProductID"].ToString());
			return 0;
		}
	}
}
