using System;
using System.Collections.Generic;
using MarketplaceWebServiceOrders;

namespace GetAmazonOrder
{
    /// <summary>
    /// MWSの接続情報
    /// </summary>
    class CAwsInf
    {
        #region private 定数
        /// <summary>
        /// マーケットプレイスID (APP_CONST の MARKETPLACE_ID_* 順)
        /// </summary>
        private static readonly string[] MARKETPLACE_IDS = {
            "A2Q3Y263D00KWC", "A2EUQ1WTGCTBG2", "A1AM78C64UM0Y8", "ATVPDKIKX0DER",
            "A1PA6795UKMFR9", "A1RKKUPIHCS9HS", "A13V1IB3VIYZZH", "A1F83G8C2ARO7P",
            "A21TJRUUN4KGV", "APJ6JRA9NG5V4", "A33AVAJ2PDY3EV", "A39IBJ37TRP1C6",
            "A1VC38T7YXB528", "AAHKV2X7AFYLW" };

        /// <summary>
        /// MWSエンドポイント (APP_CONST の MARKETPLACE_ID_* 順)
        /// </summary>
        private static readonly string[] END_POINTS = {
            "https://mws.amazonservices.com", "https://mws.amazonservices.ca", "https://mws.amazonservices.com.mx", "https://mws.amazonservices.com",
            "https://mws-eu.amazonservices.com", "https://mws-eu.amazonservices.com", "https://mws-eu.amazonservices.com", "https://mws-eu.amazonservices.com",
            "https://mws.amazonservices.in", "https://mws-eu.amazonservices.com", "https://mws-eu.amazonservices.com", "https://mws.amazonservices.com.au",
            "https://mws.amazonservices.jp", "https://mws.amazonservices.com.cn" };
        #endregion

        #region プロパティ
        public string accessKey;
        public string secretKey;
        public string appName;
        public string appVersion;
        public MarketplaceWebServiceOrdersConfig config;

        /// <summary>
        /// リクエスト回数
        /// </summary>
        public int RequestCount { get; set; }
        #endregion

        private APP_CONST _APP_CONST = new APP_CONST();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CAwsInf(string pAccessKey, string pSecretKey, string pAppName, string pAppVersion, MarketplaceWebServiceOrdersConfig pConfig)
        {
            accessKey = pAccessKey;
            secretKey = pSecretKey;
            appName = pAppName;
            appVersion = pAppVersion;
            config = pConfig;
        }

        /// <summary>
        /// マーケットプレイスのMWSエンドポイントを返す。環境変数 MWS_SERVICE_URL があればそちらを返す。
        /// </summary>
        public string GetAmazonMWSEndPoint(CSearchCondition pSearchCondition)
        {
            string tServiceUrl = Environment.GetEnvironmentVariable("MWS_SERVICE_URL");
            if (!string.IsNullOrEmpty(tServiceUrl))
            {
                return tServiceUrl;
            }
            return END_POINTS[_APP_CONST.GetMarketPlaceListNum(pSearchCondition.Marketplace)];
        }

        /// <summary>
        /// マーケットプレイスIDのリストを返す。
        /// </summary>
        public List<string> GetMarketplaceId(CSearchCondition pSearchCondition)
        {
            return new List<string> { MARKETPLACE_IDS[_APP_CONST.GetMarketPlaceListNum(pSearchCondition.Marketplace)] };
        }
    }
}
